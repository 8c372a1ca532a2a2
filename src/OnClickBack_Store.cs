using UnityEngine;

public class OnClickBack_Store : MonoBehaviour {
 

    // Use this for initialization
    void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {

        Debug.Log("Back Clicked");

        // Ad settings are restored before returning to MenuScene, as ManageLockedItems.Start does.
        AdSdk.setLocationQuantity(2);
        AdSdk.activityStart();
        AdSdk.setTimeChestAnimation(true);
        Application.LoadLevel("MenuScene");
    }

}

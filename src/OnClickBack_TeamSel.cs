using UnityEngine;

public class OnClickBack_TeamSel : MonoBehaviour {

    /// <summary>
    /// Static flag that is never reset here, so it stays true after the first click until other
    /// code clears it.
    /// </summary>
    public static bool backclickTS = false;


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
        backclickTS = true;
        // Ad calls are repeated so the menu ad state is back before returning.
        AdSdk.setLocationQuantity(2);
        AdSdk.activityStart();
        AdSdk.setTimeChestAnimation(true);

    }

}

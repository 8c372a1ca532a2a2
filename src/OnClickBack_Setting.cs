using UnityEngine;

public class OnClickBack_Setting : MonoBehaviour {


    /// <summary>
    /// Static flag set on click and never reset here; other code is expected to clear it.
    /// </summary>
    public static bool backclickSetting=false; 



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
        backclickSetting = true ;

    }
    
}

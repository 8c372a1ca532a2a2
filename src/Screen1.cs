/*
 * Button handlers that leave this panel for Screen2's: each shows Screen2's object, hides its own
 * and logs its own number.
 */
using UnityEngine;

public class Screen1 : MonoBehaviour {

    public static Screen1 i;

    // Use this for initialization
    void Start () {
	
	}

    void Awake()
    {
        // Screen3 reaches this panel through this static reference.
        i = this;
    }

    public void OnClickBtn1()
    {
        Screen2.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("21");
    }

    public void OnClickBt2()
    {
        Screen2.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("22");
    }

    public void OnClickBtn3()
    {
        Screen2.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("23");
    }
}

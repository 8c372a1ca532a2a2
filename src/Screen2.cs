/*
 * Handlers that leave this panel for Screen3's, showing it, hiding this one and logging the same
 * numbers Screen3's handlers log.
 */
using UnityEngine;

public class Screen2 : MonoBehaviour
{
    public static Screen2 i;

    // Use this for initialization
    void Start () {
	
	}

    void Awake()
    {
        i = this;
    }

    public void OnClickBtn1()
    {
        // Screen3.i stays null until Screen3's Awake has run.
        Screen3.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("11");
    }

    public void OnClickBt2()
    {
        Screen3.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("12");
    }

    public void OnClickBtn3()
    {
        Screen3.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("13");
    }
}

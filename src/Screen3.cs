/*
 * Closes the cycle: the first two buttons show Screen1's panel again and hide this one.
 */
using UnityEngine;

public class Screen3 : MonoBehaviour
{
    public static Screen3 i;

    // Use this for initialization
    void Start () {
	
	}

    void Awake()
    {
        i = this;
    }

    public void OnClickBtn1()
    {
        Screen1.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("11");
    }

    public void OnClickBt2()
    {
        Screen1.i.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Debug.Log("12");
    }

    public void OnClickBtn3()
    {
        // Unlike its siblings, this button switches no panel and only logs.
        Debug.Log("13");
    }
}

using UnityEngine;

/// <summary>
/// GoToToss ends up true on Start, before any click.
/// </summary>
public class GoToToss_Screen : MonoBehaviour {

	public static bool GoToToss;
	public Animation TossAnimation;
	// Use this for initialization
	void Start () {
 
		GoToToss=false ;
	    GoToToss = true;
	}

	// Update is called once per frame
	void Update () {
	 }

	void OnClick()
	{
		Debug.Log ("GO TO TOSS Clicked");
		GoToToss = true ;
		TossAnimation.Play ();
	}
}

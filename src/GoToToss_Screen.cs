using UnityEngine;

/// <summary>
/// GoToToss is false from Start until the toss is clicked.
/// </summary>
public class GoToToss_Screen : MonoBehaviour {

	public static bool GoToToss;
	public Animation TossAnimation;
	// Use this for initialization
	void Start () {
 
		GoToToss=false ;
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

using UnityEngine;

public class OnClickBowling : MonoBehaviour {
	// Use this for initialization
	public static bool bowling_selected;

	void Start () {
		bowling_selected = false;
	}

	// Update is called once per frame
	void Update () {
 
		
	}
	
	void OnClick(){

		Debug.Log ("Bowling Selected");
		// Choosing bowling makes the opponent bat first.
		OnClickBowling.bowling_selected = true;
		MatchMakingData.mmd.userBatsFirst = false;
}
}

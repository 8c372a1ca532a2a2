using UnityEngine;

public class AwakesAndLoads : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Without the object created in scene 0, this scene cannot run, so the game is sent back
		// to the first scene.
		if(ReturnButtonHandeller.rbh == null)
		{
			Application.LoadLevel(0);
		}
	}
	
}

/*
 * Calls AdSdk.activityStop once MoreScreen is inactive; static i blocks repeats across every
 * instance.
 */
using UnityEngine;

public class StopMore : MonoBehaviour {
		public GameObject MoreScreen;
	public static int i=0;
	// Use this for initialization

	
	
	void Start () {
	
	}
	
	
	void Update () {
		if(!MoreScreen.gameObject.activeInHierarchy&&i==0){
			AdSdk.activityStop ();
			i=1;
		}
		
	}
}

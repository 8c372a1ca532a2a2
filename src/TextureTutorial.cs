/*
 * Shows the swipe or touch tutorial image according to the stored control preference and counts
 * each showing; a polled mouse press reports controls ready and hides both.
 */
using UnityEngine;

public class TextureTutorial : MonoBehaviour {

	public static TextureTutorial tt;

	public bool isTutorialVisible = false;
	
	
	public GameObject swipeTexture;
	public GameObject touchTexture;
	void Awake ()
	{
		// Static handle lets other scripts reach the most recently awakened instance.
		tt = this;
	}
	

	public void checkForTapUpdate ()
		{
				// GetMouseButton is true while the button is held, so any held press ends the
				// tutorial.
				if (Input.GetMouseButton (0)) 
				{
					GameStateManager.gsm.changeState_Tutorial_ControlsReady ();
					Hide();
				}
				
		}
		

	public void Show ()
	{
		Prefences.p.setTutorialCount(Prefences.p.getTutorialCount()+1);
		isTutorialVisible = true;

		if(Prefences.p.IsSwipeActive()){
			swipeTexture.SetActive (true);
			touchTexture.SetActive (false);
		}
		else{
			touchTexture.SetActive (true);
			swipeTexture.SetActive (false);
		}
	}
	
	
	
	
	
	public void Hide ()
	{
		isTutorialVisible = false;
		touchTexture.SetActive (false);
		swipeTexture.SetActive (false);
	}

}

/*
 * Shows a swipe on/off sprite that follows Prefences' stored swipe setting. A click turns swipe on
 * and switches the linked touch control off.
 */
using UnityEngine;

public class OnCheckSwipe : MonoBehaviour {
	public OncheckTouch touchControl;
	public string swipeOnSpriteName;
	public string swipeOffSpriteName;
 	private UISprite swipeSprite;
	
	

	// Use this for initialization
	void Start () {
 		swipeSprite = GetComponent<UISprite> ();
		swipeSprite.spriteName = Prefences.p.IsSwipeActive () ? swipeOnSpriteName : swipeOffSpriteName;
		swipeSprite.SetDirty ();
	}

	void OnClick()
	{
		Debug.Log ("Swipe Clicked");
		setSwipeState (true);
		touchControl.setTouchState (false);
	}


	public void setSwipeState (bool state)
	{
		Prefences.p.setSwipe (state);
 		swipeSprite.spriteName = Prefences.p.IsSwipeActive () ? swipeOnSpriteName : swipeOffSpriteName;
		swipeSprite.SetDirty ();
	}
}

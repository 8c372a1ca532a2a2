using UnityEngine;

public class OncheckTouch : MonoBehaviour {
	public OnCheckSwipe swipeControl;
	public string touchOnSpriteName;
	public string touchOffSpriteName;

	void Start ()
	{
		// The sprite reflects the stored control preference.
		setTouchState (!Prefences.p.IsSwipeActive ());
	}

	void OnClick()
	{
		Debug.Log ("Touch Clicked");
		// Choosing touch turns swipe control off, so the two stay exclusive.
		setTouchState (true);
		swipeControl.setSwipeState (false);
	}

	public void setTouchState (bool state)
	{
		Prefences.p.setSwipe (!state);
		UISprite touchSprite = GetComponent<UISprite> ();
		touchSprite.spriteName = Prefences.p.IsSwipeActive () ? touchOffSpriteName : touchOnSpriteName;
		touchSprite.SetDirty ();
	}
}

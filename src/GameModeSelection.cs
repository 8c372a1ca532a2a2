/*
 * Toggles MatchMakingData's mode between batting only (index 0) and complete (index 1). Both
 * buttons wrap, so either one alternates the two states. Start and OnEnable reset to batting only,
 * and every change also rewrites and redraws the label.
 */
using UnityEngine;

public class GameModeSelection : MonoBehaviour
{
	public static GameModeSelection gms;
	public UILabel modeName;
	public int activeIndex;
	void Awake ()
	{
		gms = this;
	}

	
	public void Start()
	{
		Debug.Log ("Over Selection Start");
		activeIndex = 0;
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
 		modeName.text = MatchMakingData.mmd.mode.isBattingOnly ? "Batting Only" : "Complete";
		modeName.SetDirty ();
	}
	void OnEnable(){
		Debug.Log ("GameMode Selection Enabled");
		activeIndex = 0;
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly ? "Batting Only" : "Complete";
		modeName.SetDirty ();
	}
	public void OnClickRight ()
	{
 		activeIndex = activeIndex + 1;
		// Only two states exist; from index 1, right gives 2, which wraps to 0, "Batting Only".
		if (activeIndex > 1) {
			activeIndex = 0;
		}

		Debug.Log ("RightPressed1111");
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly ? "Batting Only" : "Complete";
		modeName.SetDirty ();
	}
	
	public void OnClickLeft ()
	{
  		activeIndex = activeIndex - 1 ;
		// From index 0, left gives -1, which wraps to 1, "Complete".
		if (activeIndex < 0) {
			activeIndex = 1;
		}

		Debug.Log ("LeftPressed1111");
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly ? "Batting Only" : "Complete";
		modeName.SetDirty ();
	}
}

/*
 * Shows the end-of-match window for a win, a loss or a tie with the team name and status text. It
 * first shows a Pokkt video when one is ready, and otherwise fires the Neocortex game-over event.
 * Awake registers the static instance and starts video caching so a video can be ready by then.
 * mainButton leaves the match by loading scene 1.
 */
using UnityEngine;
using Pokkt;

public class MatchResultScreen : MonoBehaviour
{
	public static MatchResultScreen mrs;
	public UILabel teamName;
	public UILabel status;
	public GameObject uiRoot;
	public GameObject wonWindow;
	public GameObject lossWindow; 
	public GameObject tiedWindow;
	public GameObject  bg;
	public bool isVisible;

	void Awake ()
	{
		mrs = this;
		VideoOperations._videoOperation.StartCaching ();
	}
	
	void Start ()
	{
		// Everything starts hidden until showWonResult is called.
		uiRoot.SetActive (false);
		bg.SetActive (false);
		wonWindow.SetActive (false);
		lossWindow.SetActive (false);
		isVisible = false;
	}

	/// <summary>
	/// isTie takes precedence: when it is true the tie window shows and isWin is ignored.
	/// </summary>
	public void showWonResult (bool isTie,bool isWin, string teamNameString, string statusString)
	{
		if (PokktManager.GetInstance ().IsVideoAvailable ()) { 
			PokktManager.GetInstance ().GetVideo ();
		} else {
			NeocortexData.Neocortex.onGameoverG(NeocortexData.Neocortex.AdPlacement.AdPlacementBottom);
		}
		// Records screen 8 as current for ReturnButtonHandeller.
		ReturnButtonHandeller.rbh.CurrentScreen = 8;
		isVisible = true;
		uiRoot.SetActive (true);
		bg.SetActive (true);
		if (!isTie) {
			if (isWin) {

				wonWindow.SetActive (true);
				lossWindow.SetActive (false);
				tiedWindow.SetActive(false);
		} 
			else {
				wonWindow.SetActive (false);
				lossWindow.SetActive (true);
				tiedWindow.SetActive(false);
			}
		
	}
		else {
			wonWindow.SetActive(false);
			lossWindow.SetActive(false);
			tiedWindow.SetActive(true);
		}

		teamName.text = teamNameString;
		status.text = statusString;
		Debug.Log ("showResult");
		teamName.UpdateNGUIText ();
		status.UpdateNGUIText ();
	}


	public void mainButton ()
	{
		Debug.Log ("MainButtonPressed");
		// Runs the score panel's pause handler only while it reports paused, before leaving the
		// scene.
		if(ScorePanel.sp.isPaused)
		{
			ScorePanel.sp.pauseButtonPressed();
		}
		ReturnButtonHandeller.rbh.CurrentScreen = 0; 
		// A non-additive load replaces every loaded scene, including any added with
		// LoadLevelAdditive.
		Application.LoadLevel (1);
	}
}

/*
 * Builds a column of eleven player-name buttons the first time the sheet is shown, then fills them
 * with your team's player names and loads scene 2 on top of the current one. The buttons are
 * created lazily: a null playerNameBtn means none exist yet, and showTeamSheet calls MyStart to
 * build them. Each button's click handler is a one-line method that passes its fixed index to
 * playerSelected, which only logs the index. The static bts is set in Awake so other scripts can
 * reach the live instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class BowlingTeamSheet : MonoBehaviour
{
	public GameObject windowBorder;
	public GameObject uIPanel;
	public GameObject btn1;
	/// <summary>
	/// Filled by assignDelegates in button order, so entry i is the handler for the button at index
	/// i.
	/// </summary>
	public List<EventDelegate> playerFunctions = new List<EventDelegate>();
	public float buttonSpacing;
	public Vector2 buttonPositionDelta;
	/// <summary>
	/// Stays null until MyStart runs, and showTeamSheet uses that null as its "not built yet" test.
	/// </summary>
	GameObject[] playerNameBtn;
	public UILabel playerNames;
	public UILabel overBowled;
	public UILabel Wickets;

	public static BowlingTeamSheet bts;

	// Use this for initialization
	void Awake ()
	{
		bts = this;
	}

	/// <summary>
	/// assignDelegates must run before the loop, because the loop reads playerFunctions[i] for each
	/// of the 11 buttons.
	/// </summary>
	private void MyStart ()
	{
		assignDelegates ();
		playerNameBtn = new 
				GameObject[11];
		for (int i=0; i<11; i++) {
			GameObject temp = NGUITools.AddChild (windowBorder, btn1);
			playerNameBtn [i] = temp;
			// Buttons step by buttonSpacing from buttonPositionDelta; for example, with delta (0,
			// 200) and spacing -40, button 3 sits at y = 200 + 3 × -40 = 80.
			temp.transform.localPosition = new Vector3 (buttonPositionDelta.x, buttonPositionDelta.y + (i * buttonSpacing));
			playerNameBtn [i].GetComponentInChildren<UILabel> ().text = string.Empty;
			// Buttons 0 to 10 get player0Pressed to player10Pressed, so a click reports that
			// button's index.
			playerNameBtn [i].GetComponentInChildren<UIButton> ().onClick.Add (playerFunctions [i]);
		}
	 	uIPanel.GetComponent<UIPanel> ().Refresh ();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Resets the bowling labels, writes each player's name on the button with the same index, sets
	/// the jump flag and then adds scene 2.
	/// </summary>
	public void showTeamSheet ()
	{
		if (playerNameBtn == null) {
			// Start Manually
			MyStart ();
			Debug.Log ("Here");
		}

		Player[] players = AllTeamData.atd.allTeams [CountrySelection.yourTeamIndex].players;
		overBowled.text = string.Empty;
		Wickets.text = string.Empty;
 
		// Player i's name goes on button i, so the players array is indexed against the 11
		// buttons.
		for (int i = players.Length - 1; i>=0; i--) {
			playerNameBtn [i].GetComponentInChildren<UILabel> ().text = players [i].name;
			playerNameBtn [i].GetComponentInChildren<UILabel> ().UpdateNGUIText ();
			
		}
		playerNames.text = string.Empty;
		playerNames.UpdateNGUIText ();
		overBowled.UpdateNGUIText ();

		// Sets the same static flag as JumptoMatch.OnClick before the additive load, so both
		// routes into scene 2 leave jumpToMatch true.
		JumptoMatch.jumpToMatch = true;
		Application.LoadLevelAdditive (2);
	}

	public void playerSelected (int selectedPlayerIndex)
	{
		Debug.Log (string.Empty + selectedPlayerIndex);
	}

	void assignDelegates ()
	{
		
		playerFunctions.Clear ();
		playerFunctions = new List<EventDelegate> (14);
		playerFunctions.Add (new EventDelegate (player0Pressed));
		playerFunctions.Add (new EventDelegate (player1Pressed));
		playerFunctions.Add (new EventDelegate (player2Pressed));
		playerFunctions.Add (new EventDelegate (player3Pressed));
		playerFunctions.Add (new EventDelegate (player4Pressed));
		playerFunctions.Add (new EventDelegate (player5Pressed));
		playerFunctions.Add (new EventDelegate (player6Pressed));
		playerFunctions.Add (new EventDelegate (player7Pressed));
		playerFunctions.Add (new EventDelegate (player8Pressed));
		playerFunctions.Add (new EventDelegate (player9Pressed));
		playerFunctions.Add (new EventDelegate (player10Pressed));
		playerFunctions.Add (new EventDelegate (player11Pressed));
	}

	public void player0Pressed ()
	{
		playerSelected (0);
	}

	public void player1Pressed ()
	{
		playerSelected (1);
	}

	public void player2Pressed ()
	{
		playerSelected (2);
	}

	public void player3Pressed ()
	{
		playerSelected (3);
	}

	public void player4Pressed ()
	{
		playerSelected (4);
	}

	public void player5Pressed ()
	{
		playerSelected (5);
	}

	public void player6Pressed ()
	{
		playerSelected (6);
	}

	public void player7Pressed ()
	{
		playerSelected (7);
	}

	public void player8Pressed ()
	{
		playerSelected (8);
	}

	public void player9Pressed ()
	{
		playerSelected (9);
	}

	public void player10Pressed ()
	{
		playerSelected (10);
	}

	public void player11Pressed ()
	{
		playerSelected (11);
	}
}

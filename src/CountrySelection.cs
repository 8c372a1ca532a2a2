/*
 * Lets the player step through AllTeamData's teams for their own side and the opponent with up and
 * down buttons, showing each side's flag. The two indices are static so other scripts can read
 * them; OnClickGTCS and BowlingTeamSheet do. Every step wraps around the team array and skips once
 * over the index held by the other side. NextScreenGameSettings copies the chosen teams into
 * MatchMakingData and moves to the game-settings screen.
 */
using UnityEngine;

public class CountrySelection : MonoBehaviour
{		
	public static CountrySelection cs;
	public GameObject gameSettingsScreen;
	public GameObject countrySelectionScreen;
	public static int yourTeamIndex;
	public static int opponentTeamIndex;
	public GameObject yourteam;
	public GameObject opponentteam;
	public Texture2D default_your_texture;
	public Texture2D default_opp_texture; 

	
	void Awake ()
	{
		if (cs == null) {
			cs = this;
		}
	}
	
	/// <summary>
	/// This sequence of steps also assigns both flag textures. With four or more teams it ends at
	/// your team 0 and opponent 2: up moves 0→1, which hits the opponent and skips to 2; the
	/// opponent moves 1→2, hits yours and skips to 3; down twice gives 1 then 0; the opponent's
	/// down gives 2.
	/// </summary>
	void Start ()
	{
		yourTeamIndex = 0;
		opponentTeamIndex = 1;
		YourTeamUp_Button ();
		OpponentTeamUp_Button ();
		YourTeamDown_Button ();
		YourTeamDown_Button ();
		OpponentTeamDown_Button ();
 	}

	public void YourTeamDown_Button ()
	{
		yourTeamIndex = yourTeamIndex - 1;
		
		// Wraps below zero to the last team; for example, index 0 stepping down becomes Length-1.
		if (yourTeamIndex < 0) {
			yourTeamIndex = AllTeamData.atd.allTeams.Length - 1;
		}

		// A collision moves one more step in the same direction with the same wrap. If the
		// opponent holds Length-1 and you step down from 0, you land on Length-2.
		if(yourTeamIndex== opponentTeamIndex)
		{	yourTeamIndex = yourTeamIndex - 1;
			
			if (yourTeamIndex < 0) {
				yourTeamIndex = AllTeamData.atd.allTeams.Length - 1;
			}	
		}

		yourteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams [yourTeamIndex].flagYour;
		Debug.Log ("OPPONENT TEAM UP" + yourTeamIndex);
		
	}
	
	public void YourTeamUp_Button ()
	{
		yourTeamIndex = yourTeamIndex + 1;
		
		// Stepping up past the last team wraps to 0.
		if (yourTeamIndex > AllTeamData.atd.allTeams.Length - 1) {
			yourTeamIndex = 0;
		}

		if(yourTeamIndex== opponentTeamIndex)
		{	yourTeamIndex = yourTeamIndex + 1 ;
			
			if (yourTeamIndex > AllTeamData.atd.allTeams.Length - 1) {
				yourTeamIndex = 0;
			}	
		}

		
		yourteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams [yourTeamIndex].flagYour;
		Debug.Log ("OPPONENT TEAM UP" + yourTeamIndex);
		
	}
	
	public void OpponentTeamDown_Button ()
	{
		opponentTeamIndex = opponentTeamIndex - 1;
		
		if (opponentTeamIndex < 0) {
			opponentTeamIndex = AllTeamData.atd.allTeams.Length - 1;
		}
		
		// The opponent steps skip your team in the same way, so the two indices differ after a
		// step whenever there are at least two teams.
		if(opponentTeamIndex== yourTeamIndex)
		{	opponentTeamIndex = opponentTeamIndex - 1;
			
			if (opponentTeamIndex < 0) {
				opponentTeamIndex = AllTeamData.atd.allTeams.Length - 1;
			}	
		}

		
		opponentteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams [opponentTeamIndex].flagOpp;
		Debug.Log ("OPPONENT TEAM UP" + opponentTeamIndex);

	}
	
	public void OpponentTeamUp_Button ()
	{
	 	opponentTeamIndex = opponentTeamIndex + 1;
		
		if (opponentTeamIndex > AllTeamData.atd.allTeams.Length - 1) {
			opponentTeamIndex = 0;
		}
		if(opponentTeamIndex== yourTeamIndex)
		{	opponentTeamIndex = opponentTeamIndex + 1 ;
			
			if (opponentTeamIndex > AllTeamData.atd.allTeams.Length - 1) {
				opponentTeamIndex = 0;
			}	
		}
		opponentteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams [opponentTeamIndex].flagOpp;
		Debug.Log ("OPPONENT TEAM UP" + opponentTeamIndex);
	  }
	
	public void NextScreenGameSettings ()
	{
		
		// Resolves the indices into team objects now, so later screens read MatchMakingData rather
		// than the indices.
		MatchMakingData.mmd.yourTeam = AllTeamData.atd.allTeams [yourTeamIndex];
		MatchMakingData.mmd.opponentTeam = AllTeamData.atd.allTeams [opponentTeamIndex];
		
		gameSettingsScreen.SetActive (true);
		OverSelectionPanel.osp.allowedOvers = MatchMakingData.mmd.mode.allowedOvers;
		OverSelectionPanel.osp.activeIndex = 0;
		// Start is called directly after allowedOvers and activeIndex are set. That way it runs
		// with the new values, even if Unity already ran it when the panel was first enabled.
		OverSelectionPanel.osp.Start ();
		// Records screen 9 as current for ReturnButtonHandeller before this screen is hidden.
		ReturnButtonHandeller.rbh.CurrentScreen = 9;
		NeocortexData.Neocortex.onCustomEventG("OnCustomStadiumScreen", NeocortexData.Neocortex.AdPlacement.AdPlacementBottom);
		countrySelectionScreen.SetActive (false);
	}
}

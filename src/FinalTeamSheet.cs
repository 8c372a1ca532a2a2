using UnityEngine;

/// <summary>
/// Fills the batting sheet labels from your team's roster.
/// </summary>
public class FinalTeamSheet : MonoBehaviour
{
	public UILabel playerNames;
	public UILabel status;
	public UILabel runs;
	public UILabel FinalScore;
	public void showTeamSheet ()
	{
		Player[] players = AllTeamData.atd.allTeams [CountrySelection.yourTeamIndex].hoosterPlayers;
 		string name = string.Empty;
		runs.text = string.Empty;
		FinalScore.text = "";

		for (int i = 0; i < players.Length; i++) {
 			name += players [i].name + " \n";
			// Assignment, not append, so only the last player's status is left.
			status.text = players[i].battingStatus + "\n";
			int outrun=players [i].runsScored;
			int run = players [i].runsScored;
			// outrun and run both hold runsScored, so a score of 12 shows as "12.12" and 0 shows
			// blank.
			runs.text += (outrun > 0 ? (run > 0 ? outrun + "." + run : outrun.ToString ()) : string.Empty) + "\n";
			FinalScore.text = "Total : 50/6\t\t\t\tOvers : 5\t\t\t\tExtras : 5"; 
		}
		playerNames.text = name;
		playerNames.UpdateNGUIText ();
		status.UpdateNGUIText ();
	}

	public void showBattingTeamSheet ()
	{


	}
	public void showBowlingTeamSheet ()
	{
	}
}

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
		Player[] players = AllTeamData.atd.allTeams [CountrySelection.yourTeamIndex].players;
 		string name = string.Empty;
		runs.text = string.Empty;
		status.text = string.Empty;

		for (int i = 0; i < players.Length; i++) {
 			name += players [i].name + " \n";
			status.text += players[i].battingStatus + "\n";
			int run = players [i].runsScored;
			// A player who has not come in to bat shows blank; one who has shows his score, 0 too.
			runs.text += (players [i].battingStatus != string.Empty ? run.ToString () : string.Empty) + "\n";
		}
		// The total comes from your team's innings.
		Innings innings = OverManager.ovm.userInnings;
		FinalScore.text = "Total : " + innings.runs + "/" + innings.wickets + "\t\t\t\tOvers : " + innings.oversText () + "\t\t\t\tExtras : " + innings.extras;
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

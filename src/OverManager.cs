using UnityEngine;

/// <summary>
/// Keeps the match's innings: Complete has two, in the toss's order, the second chasing the first;
/// Batting Only has the user's team chase a set target. Ends the match on the result screen.
/// </summary>
public class OverManager : MonoBehaviour {
		public static OverManager ovm;
		public Innings currentInnings;
		// The user's team's innings, for the scorecard.
		public Innings userInnings;
		private Innings firstInnings;

		void Awake() {
				ovm = this;
		}

		void Start() {
				MatchMakingData m = MatchMakingData.mmd;
				if (m.mode.isBattingOnly) {
						startInnings (m.yourTeam, m.overs * Random.Range (6, 13));
				} else {
						startInnings (m.userBatsFirst ? m.yourTeam : m.opponentTeam, 0);
				}
		}

		private void startInnings(Team battingTeam, int target) {
				currentInnings = new Innings (battingTeam, MatchMakingData.mmd.overs, target);
				if (battingTeam == MatchMakingData.mmd.yourTeam) {
						userInnings = currentInnings;
				}
		}

		/// <summary>
		/// Scores the ball; false once the match is over and its result shown.
		/// </summary>
		public bool takeBall(BallChar ball) {
				currentInnings.takeBall (ball);
				if (!currentInnings.isComplete ()) {
						return true;
				}
				MatchMakingData m = MatchMakingData.mmd;
				if (!m.mode.isBattingOnly && firstInnings == null) {
						firstInnings = currentInnings;
						startInnings (firstInnings.battingTeam == m.yourTeam ? m.opponentTeam : m.yourTeam, firstInnings.runs + 1);
						return true;
				}
				Innings chase = currentInnings;
				bool isTie = chase.runs == chase.target - 1;
				bool chaseWon = chase.runs >= chase.target;
				bool userWon = !isTie && (chase.battingTeam == m.yourTeam) == chaseWon;
				string status = (firstInnings == null ? "Target " + chase.target : firstInnings.battingTeam.name + " " + firstInnings.scoreText ()) + ", " + chase.battingTeam.name + " " + chase.scoreText ();
				MatchResultScreen.mrs.showWonResult (isTie, userWon, m.yourTeam.name, status);
				return false;
		}
}

/*
 * Keeps one side's innings. The constructor brings in players 0 and 1. getNextBall tags each ball
 * with the striker and with whether the last ball was a no-ball. takeBall adds the runs, extras
 * and wickets, brings in the next player after a wicket and swaps ends when an over ends.
 * isComplete ends the innings on ten wickets, on the overs being used up, or on a reached target.
 */
using UnityEngine;

/// <summary>
/// One side's innings: its score, the batsmen at the crease and the balls bowled to them.
/// </summary>
public class Innings {
		public Team battingTeam;
		public int overs;
		// The runs to reach, or 0 when there is none.
		public int target;
		public int runs;
		public int wickets;
		public int legalBalls;
		public int extras;
		public Player striker;
		public Player nonStriker;
		/// <summary>
		/// Players 0 and 1 open, so the next one in is index 2.
		/// </summary>
		private int nextBatsman = 2;
		private bool lastWasNoBall;

		public Innings(Team battingTeam, int overs, int target) {
				this.battingTeam = battingTeam;
				this.overs = overs;
				this.target = target;
				striker = comeIn (0);
				nonStriker = comeIn (1);
		}

		private Player comeIn(int index) {
				Player p = battingTeam.players [index];
				p.battingStatus = "not out";
				return p;
		}

		/// <summary>
		/// The ball after a no-ball is a free hit.
		/// </summary>
		public BallChar getNextBall(Vector3 balledFrom, Vector3 bouncePosition, BallType bt, float spinSwing, float speed) {
				BallChar ball = BallChar.createNewBall (balledFrom, bouncePosition, bt, spinSwing, speed, lastWasNoBall);
				ball.batsman = striker;
				return ball;
		}

		public void takeBall(BallChar ball) {
				runs += ball.getScore ();
				bool isExtra = ball.isNoBall || ball.isWideBall;
				if (isExtra) {
						// A ball that is both a no-ball and a wide adds two extras; extras never
						// count as a legal ball.
						extras += (ball.isNoBall ? 1 : 0) + (ball.isWideBall ? 1 : 0);
				} else {
						legalBalls++;
				}
				striker.runsScored += ball.getBatsmanScore ();
				string outcome = ball.isSix ? "SIX" : ball.isFour ? "FOUR" : ball.getScore () + " run(s)";
				if (ball.isWicket) {
						outcome = "OUT " + ball.outType;
						striker.battingStatus = ball.outType.ToString ();
						wickets++;
						// Once the roster is used up, the out player stays striker.
						if (nextBatsman < battingTeam.players.Length) {
								striker = comeIn (nextBatsman++);
						}
				}
				// The ends swap after each over.
				if (!isExtra && legalBalls % 6 == 0) {
						Player p = striker;
						striker = nonStriker;
						nonStriker = p;
				}
				lastWasNoBall = ball.isNoBall;
				Debug.Log ("BALL " + oversText () + " " + outcome + (ball.isNoBall ? ", no-ball" : "") + (ball.isFreeHit ? ", free hit" : "") + " | " + battingTeam.shortName + " " + scoreText ());
		}

		public bool isComplete() {
				// With 2 overs the innings ends at 12 legal balls; a target of 0 never ends it on
				// runs.
				return wickets >= 10 || legalBalls >= overs * 6 || (target > 0 && runs >= target);
		}

		public string oversText() {
				// 14 legal balls read "2.2".
				return legalBalls / 6 + "." + legalBalls % 6;
		}

		public string scoreText() {
				return runs + "/" + wickets + " (" + oversText () + ")";
		}
}

/*
 * Tests drive the game through Run's command host and check the innings model and the result
 * screen. Some tests play whole matches from scripted commands, then compare the printed BALL
 * lines with the scorecard labels. Others build an Innings directly and pass BallChar objects to
 * takeBall to check scoring, free hits, end swaps and completion. Each test first starts the
 * program through Run.Play or Run.Match, and only then reads static instances such as
 * OverManager.ovm.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultTests {
	/// <summary>
	/// No runs, wicket or no-ball are set on this ball, so it counts as a dot ball unless a test
	/// sets flags before takeBall.
	/// </summary>
	static BallChar NewBall (bool isFreeHit = false) { return BallChar.createNewBall (Vector3.zero, Vector3.zero, BallType.SPIN, 0, 20, isFreeHit); }

	/// <summary>
	/// A target of 0 never ends the innings on its own: the swap test's first two innings stay
	/// incomplete at 0 runs.
	/// </summary>
	static Innings India (int overs, int target) {
		Run.Play (1);
		return new Innings (AllTeamData.atd.getTeam ("India"), overs, target);
	}

	[Fact]
	public void TheExampleMatchEndsOnTheResultScreenAndItsScorecardAgreesWithTheBalls () {
		string[] commands = File.ReadAllLines (Path.Combine (System.AppContext.BaseDirectory, "../../../../example/quickmatch.txt"));
		// Stops before "click Main" so the result screen is still up for the checks; that command
		// runs at the end of the test.
		string log = Run.Play (7, commands.TakeWhile (c => c != "click Main").ToArray ());
		Innings innings = OverManager.ovm.userInnings;
		Assert.Same (OverManager.ovm.currentInnings, innings);
		// One run short of the target is neither Won nor Lost, which is the tie: with target 8, 8
		// wins, 7 ties and 6 loses.
		Assert.Equal (innings.runs >= innings.target, Run.Active ("Won"));
		Assert.Equal (innings.runs < innings.target - 1, Run.Active ("Lost"));
		Assert.Equal ("ResultTeam: active \"" + MatchMakingData.mmd.yourTeam.name + "\"", Run.Show ("ResultTeam"));
		Assert.Contains ("Target " + innings.target + ", " + MatchMakingData.mmd.yourTeam.name + " " + innings.scoreText (), Run.Show ("ResultStatus"));

		string[] balls = log.Split ('\n').Where (l => l.StartsWith ("BALL")).ToArray ();
		Assert.EndsWith (innings.scoreText (), balls.Last ().Trim ());
		int extras = balls.Count (b => b.Contains ("no-ball"));
		// Runs are rebuilt from the log as sixes, fours and one extra for each no-ball, so the
		// scripted match must score no other way.
		int runs = balls.Sum (b => b.Contains ("SIX") ? 6 : b.Contains ("FOUR") ? 4 : 0) + extras;
		int outs = balls.Count (b => b.Contains ("OUT"));
		Assert.Equal ("Total : " + runs + "/" + outs + "\t\t\t\tOvers : " + innings.oversText () + "\t\t\t\tExtras : " + extras, Run.Text ("ScorecardTotal"));
		string[] status = Run.Text ("ScorecardStatus").Split ('\n');
		// Blank status lines belong to batsmen who did not bat; each dismissal has one other
		// non-empty status, and two batsmen end not out.
		Assert.Equal (outs, status.Count (t => t != "" && t != "not out"));
		Assert.Equal (2, status.Count (t => t == "not out"));
		string[] scores = Run.Text ("ScorecardRuns").Split ('\n');
		Assert.Equal (runs - extras, scores.Where (r => r != "").Sum (int.Parse));
		// The runs column must be blank on exactly the same lines as the status column.
		Assert.Equal (status.Select (t => t == ""), scores.Select (r => r == ""));

		Run.More ("click Main");
		Assert.True (Run.Active ("ModeMenu"));
		Assert.True (GameStateManager.gsm == null);
	}

	[Fact]
	public void ACompleteMatchPlaysBothInningsAndTheBackKeyReturnsUnpaused () {
		// ModeRight picks the two-innings mode and Bowling has the user bowl first, so PAK bats
		// before IND.
		string log = Run.Match (1, "click ModeRight", "click Bowling") + Run.More ("until MATCH_OVER");
		Assert.Contains ("BALL 1.0", log);
		Assert.Contains ("| PAK ", log);
		Assert.Contains ("| IND ", log);
		Assert.Contains ("[ads] video shown", log);
		Assert.Matches ("ResultStatus: active \"Pakistan \\d+/\\d \\(1.0\\), India \\d+/\\d \\(1.0\\)\"", Run.Show ("ResultStatus"));
		Assert.True (Run.Active ("Lost"));
		Run.More ("click Pause", "back");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Run.Active ("ModeMenu"));
	}

	[Fact]
	public void ABallScoresForTheTeamTheStrikerAndTheExtras () {
		Innings innings = India (1, 0);
		Player opener = innings.striker;
		BallChar noBall = innings.getNextBall (Vector3.zero, Vector3.zero, BallType.SPIN, 0, 20);
		noBall.isNoBall = true;
		noBall.reachedBoundary = true;
		noBall.hasBounced = true;
		// A bounced boundary off a no-ball gives 4 to the striker plus 1 extra, 5 in all, with no
		// legal ball counted.
		innings.takeBall (noBall);
		Assert.Equal (5, innings.runs);
		Assert.Equal (1, innings.extras);
		Assert.Equal (0, innings.legalBalls);
		Assert.Equal (4, opener.runsScored);

		BallChar freeHit = innings.getNextBall (Vector3.zero, Vector3.zero, BallType.SPIN, 0, 20);
		Assert.True (freeHit.isFreeHit);
		Assert.Same (opener, freeHit.batsman);
		freeHit.isWicket = true;
		freeHit.outType = OUT_TYPE.BOLD;
		// The dismissal counts even on the free hit: the opener is out BOLD and Virat Kohli comes
		// in not out.
		innings.takeBall (freeHit);
		Assert.Equal ("BOLD", opener.battingStatus);
		Assert.Equal (1, innings.wickets);
		Assert.Equal ("not out", innings.striker.battingStatus);
		Assert.Equal ("Virat Kohli", innings.striker.name);
		// The free hit lasts for one delivery only.
		Assert.False (innings.getNextBall (Vector3.zero, Vector3.zero, BallType.SPIN, 0, 20).isFreeHit);
	}

	[Fact]
	public void EndsSwapAfterAnOverAndTheInningsEndsAtItsOversWicketsOrTarget () {
		Innings innings = India (2, 0);
		Player nonStriker = innings.nonStriker;
		// Six legal dot balls finish an over and the ends swap, so the old non-striker faces.
		for (int i = 0; i < 6; i++) innings.takeBall (NewBall ());
		Assert.Same (nonStriker, innings.striker);
		Assert.False (innings.isComplete ());
		for (int i = 0; i < 6; i++) innings.takeBall (NewBall ());
		Assert.True (innings.isComplete ());

		innings = India (50, 0);
		for (int i = 0; i < 10; i++) {
			Assert.False (innings.isComplete ());
			BallChar ball = NewBall ();
			ball.isWicket = true;
			innings.takeBall (ball);
		}
		Assert.True (innings.isComplete ());

		innings = India (50, 6);
		BallChar six = NewBall ();
		// Boundary without a bounce scores six, which meets the target of 6.
		six.reachedBoundary = true;
		innings.takeBall (six);
		Assert.True (innings.isComplete ());
	}

	/// <summary>
	/// Puts the current innings one legal ball from its last over, then bowls that ball through
	/// OverManager.ovm.takeBall; it returns true when the second innings starts and false when the
	/// match ends.
	/// </summary>
	static bool EndInnings (int runs, int lastBallRuns) {
		Innings innings = OverManager.ovm.currentInnings;
		innings.runs = runs;
		innings.legalBalls = innings.overs * 6 - 1;
		BallChar last = NewBall ();
		last.runScore = lastBallRuns;
		return OverManager.ovm.takeBall (last);
	}

	[Fact]
	public void TheChaseDecidesWinLossOrTieFromTheUsersSide () {
		// Batting Only: the user's team chases a target of 8.
		string[] windows = { "Won", "Lost", "Tied" };
		// Against a target of 8 from 4 runs, these give 8 (won), 4 (lost) and 7 (tied).
		int[] lastBallRuns = { 4, 0, 3 };
		for (int w = 0; w < 3; w++) {
			Run.Match (1);
			OverManager.ovm.currentInnings.target = 8;
			Assert.False (EndInnings (4, lastBallRuns [w]));
			for (int i = 0; i < 3; i++) Assert.Equal (i == w, Run.Active (windows [i]));
		}
		// Complete: the user's team sets 5 and the opponent falls short of 6.
		Run.Match (1, "click ModeRight");
		Assert.True (EndInnings (5, 0));
		Assert.Equal ("Pakistan", OverManager.ovm.currentInnings.battingTeam.name);
		// India's 5 makes Pakistan's target 6, so their 4 is a win for the user.
		Assert.Equal (6, OverManager.ovm.currentInnings.target);
		Assert.False (EndInnings (4, 0));
		Assert.True (Run.Active ("Won"));
		Assert.Contains ("India 5/0 (1.0), Pakistan 4/0 (1.0)", Run.Text ("ResultStatus"));
	}

	[Fact]
	public void TheResultShowsTheCachedVideoOnceThenTheGameOverAd () {
		Run.Match (1);
		Assert.Contains ("[ads] video shown", Run.Capture (() => MatchResultScreen.mrs.showWonResult (false, true, "India", "")));
		// The same call again shows the game-over ad, since the cached video has already been
		// used.
		Assert.Contains ("[ads] game-over ad", Run.Capture (() => MatchResultScreen.mrs.showWonResult (false, true, "India", "")));
	}
}

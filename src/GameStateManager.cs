using UnityEngine;

public enum STATES
{
		TUTORIAL, CONTROLS_READY, BOWLER_BALLED, BATTING_TRIGGER, BALL_HITTED_TRAVELLING, BATSMAN_REACTION_COMPLETE, MATCH_OVER
}

/// <summary>
/// Drives the match one delivery after another: the tutorial, the bowling, the batting, the ball's
/// end and its scoring, until the result is shown.
/// </summary>
public class GameStateManager : MonoBehaviour {
		public static GameStateManager gsm;
		public STATES CurrentState;
		public Transform pitchCentre;
		public float boundaryDistance;
		// How long a ball stays in play after the batsman's reaction.
		public float ballDoneSeconds;
		private float reactionTime;

		void Awake() {
				gsm = this;
		}

		void Start() {
				TextureTutorial.tt.Show ();
				CurrentState = STATES.TUTORIAL;
		}

		void Update() {
				BallInformationHolder ballInfo = BallInformationHolder.ballInfo;
				switch (CurrentState) {
				case STATES.TUTORIAL:
						TextureTutorial.tt.checkForTapUpdate ();
						break;
				case STATES.CONTROLS_READY:
						ballInfo.resetRigidBall ();
						BatsmanColliderBody.bcb.isHit = false;
						BallDeliverer.bd.setBallToDeliver (BowlingAI.generateBall ());
						BallDeliverer.bd.deliverBall ();
						CurrentState = STATES.BOWLER_BALLED;
						break;
				case STATES.BATTING_TRIGGER:
						// The computer bats when the batting side is not the user's team.
						bool ai = OverManager.ovm.currentInnings.battingTeam != MatchMakingData.mmd.yourTeam;
						BattingTrigger.bt.battingTriggerUpdate (ai, !ai);
						break;
				case STATES.BALL_HITTED_TRAVELLING:
						Vector3 fromCentre = ballInfo.transform.position - pitchCentre.position;
						fromCentre.y = 0;
						if (fromCentre.magnitude > boundaryDistance) {
								ballInfo.ballchar.reachedBoundary = true;
								ballDone ();
						} else if (Time.time - reactionTime > ballDoneSeconds) {
								ballDone ();
						}
						break;
				case STATES.BATSMAN_REACTION_COMPLETE:
						if (Time.time - reactionTime > ballDoneSeconds) {
								ballDone ();
						}
						break;
				}
		}

		private void ballDone() {
				CurrentState = OverManager.ovm.takeBall (BallInformationHolder.ballInfo.ballchar) ? STATES.CONTROLS_READY : STATES.MATCH_OVER;
		}

		public void changeState_Tutorial_ControlsReady() {
				CurrentState = STATES.CONTROLS_READY;
		}

		public void changeState_bowlerBalled_battingTrigger() {
				CurrentState = STATES.BATTING_TRIGGER;
		}

		public void changeState_battingTrigger_BatsmanReactionComplete() {
				reactionTime = Time.time;
				CurrentState = BallInformationHolder.ballInfo.ballchar.isStruckByBat ? STATES.BALL_HITTED_TRAVELLING : STATES.BATSMAN_REACTION_COMPLETE;
		}
}

using UnityEngine;

/// <summary>
/// The player's batting: with touch control a tap plays the shot, with swipe control a swipe does.
/// The shot's timing is where the ball is at that moment; its line is the ball's path at the batsman.
/// </summary>
public class BattingUIControls : MonoBehaviour {
		public static BattingUIControls instance;
		public float batsmanIdealZposition;
		public Batsman batsman;
		public Animation batAnimation;
		public bool isShotAvailable;
		private BattingShotChar shot;
		private BallChar currentBall;
		private Vector3 touchStart;

		void Awake() {
				instance = this;
		}

		public void MyUpdate(BallChar ballchar) {
				// A new ball clears the last shot.
				if (ballchar != currentBall) {
						currentBall = ballchar;
						isShotAvailable = false;
				}
				if (isShotAvailable) {
						return;
				}
				if (Input.GetMouseButtonDown (0)) {
						touchStart = Input.mousePosition;
						if (!Prefences.p.IsSwipeActive ()) {
								// A tap aims from the bottom centre of the screen.
								playShot (touchStart - new Vector3 (Screen.width / 2.0f, 0), false);
						}
				} else if (Input.GetMouseButtonUp (0) && Prefences.p.IsSwipeActive ()) {
						Vector3 swipe = Input.mousePosition - touchStart;
						playShot (swipe, swipe.magnitude > Screen.width / 2.0f);
				}
		}

		private void playShot(Vector3 screenDirection, bool isPowerHit) {
				// The camera looks from behind the batsman towards the bowler: up the screen is -z,
				// right is -x.
				Vector3 direction = new Vector3 (-screenDirection.x, 0, -screenDirection.y).normalized;
				Transform idealBatsmanPos = BattingAI.btAI.idealBatsmanPos;
				float t = (idealBatsmanPos.position.z - currentBall.bouncePosition.z) / (currentBall.finalPosition.z - currentBall.bouncePosition.z);
				Vector3 batsmanPosition = idealBatsmanPos.position;
				batsmanPosition.x = iTween.PointOnPath (currentBall.finalPath, t).x;
				shot = new BattingShotChar (batsmanPosition, BallInformationHolder.ballInfo.transform.position, direction, isPowerHit);
				isShotAvailable = true;
				batAnimation.Play ();
				Debug.Log ("Player shot " + direction + (isPowerHit ? " power hit" : ""));
		}

		public BattingShotChar getBattingShot() {
				return shot;
		}

		public void positionBatsmanForAI(BattingShotChar aiShot) {
				batsman.setBatsmanPosBasedOnBatPosition (aiShot.batsmanPosition);
		}

		public void playAnimForAI(BattingShotChar aiShot) {
				batAnimation.Play ();
		}
}

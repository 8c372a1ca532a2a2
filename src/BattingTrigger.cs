/*
 * Decides the outcome of each delivery at the crease. When the ball enters this trigger during
 * BOWLER_BALLED, the per-delivery flags are reset and the state advances. From then on an outside
 * caller runs battingTriggerUpdate every frame. That method gets a shot from the AI or the
 * controls and, once the ball passes the batsman, judges it a single time. A hit hands the ball to
 * physics with a computed velocity; a miss checks whether the body was struck, for a possible LBW.
 */
using UnityEngine;
using System.Collections;

public class BattingTrigger : MonoBehaviour {
		public AnimationCurve distanceToMagnitudeCurve;
		public static BattingTrigger bt;
		public BallInformationHolder ballInfoHolder;
		private bool isBattingActive;
		private BallChar balchar;
		private Transform ball;
		public BattingShotChar battingShot;
		/// <summary>
		/// True once a shot for the current delivery has been obtained; reset on trigger entry.
		/// </summary>
		public bool isShotAvailable;

		private bool aiDoneAnimation;
		/// <summary>
		/// Guards shotExecuteUpdate so the outcome is judged at most once per delivery, even though
		/// the user path calls it more than once per frame.
		/// </summary>
		private bool shotExecuted;
		Vector3 forceAdded;

		void Awake() {
				bt = this;
				ball = ballInfoHolder.transform;
		}

		void Start () {
	
		}
	
		
		private void shotExecuteUpdate () {
				if (!shotExecuted) {			
					// Fires when the ball's z passes half a unit before the batsman's ideal z;
					// before that, nothing happens.
					if(BattingUIControls.instance.batsmanIdealZposition - 0.5f - ballInfoHolder.myTransform.position.z < 0) {

								shotExecuted = true;
								Debug.Log("executeShot");
								if(!isShotAvailable ){
									ballInfoHolder.ballchar.isStruckByBat = false;
										GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
										Debug.Log ("NoHit::: Because Of: no shot played ");
										checkIfBodyHitAndSetOutIfNeeded ();
				
					
								}else {
						
	// Timing error: the z distance between the ball's position when the shot started and the ideal
	// point, shifted by the shot's own adjustment.
	float deltaZ = Mathf.Abs (BattingAI.btAI.idealShotPos.position.z + battingShot.shotTimingAdjustmentValue - battingShot.ballPosWhenShotStarted.z);
							float magnitudeOfHit = 4.0f - 2.0f*deltaZ;				
							// The difficulty curve maps the timing error to hit strength, and this
							// curve value is what every check below uses; a negative result counts
							// as a late miss.
							magnitudeOfHit = MatchMakingData.mmd.difficultyMode.difficultyCurve.Evaluate (deltaZ);
					
										// Line error: the x distance between the ball and the
										// batsman position, shifted by the shot direction divided
										// by 2.4; above 0.5 it is a miss.
										float deltaX =Mathf.Abs (battingShot.batsmanPosition.x + battingShot.shotDirection.x/2.4f - ballInfoHolder.myTransform.position.x);
										Debug.Log("Diffrence ideal shot and my timing" + Mathf.Abs(BattingAI.btAI.idealShotPos.position.z - battingShot.ballPosWhenShotStarted.z));
										Debug.Log ("MAGINITUDE OF HITTTTTTT >>>" + magnitudeOfHit  +" <<<<<");
										Debug.Log ("DELTA XXX >>>" + deltaX + " <<<<<");
										if(battingShot.isPowerHit)
										{
												magnitudeOfHit+=5.0f;
										}
										// Checked first, so a power ball is always missed whatever
										// the timing or line, and no body-hit check follows.
										if(BallInformationHolder.ballInfo.ballchar.isPowerBall){
												Debug.Log("PowerBall Encountered Batsman BoundToMiss");
												ballInfoHolder.ballchar.isStruckByBat = false;
												GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
												SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.Missed);
										}else if (magnitudeOfHit < 0) {
												ballInfoHolder.ballchar.isStruckByBat = false;
												GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
												Debug.Log ("NoHit::: Because Of: Magnitude - late to press shot");
										checkIfBodyHitAndSetOutIfNeeded ();
								}else if (deltaX > 0.5f) {
											ballInfoHolder.ballchar.isStruckByBat = false;
											GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
												
												Debug.Log ("NoHit::: Because Of: batsmanBallDistanceX : incorrect Line");
										checkIfBodyHitAndSetOutIfNeeded ();
									
														} else {
													iTween.Stop(ballInfoHolder.gameObject);
													ballInfoHolder.ballchar.isStruckByBat = true;
															Debug.Log("Shot is Hit:::");
															GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
															Vector3[] bounceFinalPath = ballInfoHolder.ballchar.finalPath;
								// Mixes the shot direction, a random upward lift of 0.1 to 0.4,
								// and a third of the ball's incoming direction from the last
								// segment of its final path. Example: magnitude 2, shot (0,0,1),
								// lift 0.2, incoming (0,-0.2,0.98): the sum is about
								// (0,0.13,1.33), times 4 gives (0,0.53,5.31), and the velocity is
								// seven times that.
								forceAdded =	2.0f*magnitudeOfHit*(battingShot.shotDirection + Random.Range(0.1f,0.4f)*Vector3.up + ((bounceFinalPath[bounceFinalPath.Length-1] - bounceFinalPath[bounceFinalPath.Length-2]).normalized)/3.0f);
														Debug.Log(magnitudeOfHit);
							ball.GetComponent<Rigidbody>().isKinematic = false;
							ball.GetComponent<Rigidbody>().useGravity = true;
								ball.GetComponent<Rigidbody>().velocity = forceAdded * 7.0f;
	        						Debug.Log ("FORCE OF HITTTTTTT >>>" + forceAdded.magnitude  +" <<<<<");
							Debug.Log(">> BALL _VELOCITY_ AFTER HIT"+ball.GetComponent<Rigidbody>().velocity);
							SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.BatHit);
					}
					// Runs after every judged shot, misses included, because it depends only on
					// the magnitude.
					if(magnitudeOfHit > 2.2f && Prefences.p.IsVibrationActive()) {
							Handheld.Vibrate();
					}
					Debug.Log("BAT_____HIT__SOUND");
					// Random.Range(0,4) picks an integer from 0 to 3, so the extra sound plays on
					// about a quarter of strong hits.
					if(magnitudeOfHit > 3.0f && Random.Range(0,4)==2)
					{
						SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.PowerFulMagnitudeHitCouldBeSixOrFour);									
					}

							}
				}
				}
		
		}


		/// <summary>
		/// Acts only if the body collider reported a hit. The tween is then stopped, the ball is
		/// marked as hitting the leg, and its projected path decides LBW.
		/// </summary>
		private void checkIfBodyHitAndSetOutIfNeeded(){
				if(BatsmanColliderBody.bcb.isHit )
				{
		
						iTween.Stop(ball.gameObject);
						BallInformationHolder.ballInfo.ballchar.isHitByLeg = true;
						BallInformationHolder.ballInfo.ballchar.wouldHitWicketIfContinued = BallInformationHolder.ballInfo.checkIfWicketWillHitOnCurrentPath ();
						// A free hit never gives LBW, even when the path would hit the wicket.
						if(BallInformationHolder.ballInfo.ballchar.wouldHitWicketIfContinued && !BallInformationHolder.ballInfo.ballchar.isFreeHit ){
								BallInformationHolder.ballInfo.ballchar.isWicket = true;
								BallInformationHolder.ballInfo.ballchar.outType = OUT_TYPE.LBW;
								Debug.Log ("hitting Wicket && not free hit");
						}
						Debug.Log ("ExecutingTill Here");
						Debug.Log(BallInformationHolder.ballInfo.ballchar.wouldHitWicketIfContinued);
							ball.GetComponent<Rigidbody>().isKinematic = false;
							ball.GetComponent<Rigidbody>().useGravity = true;
							Vector3 directoinInfoParam = BallInformationHolder.ballInfo.direction;
						// Keeps the sideways and vertical movement but turns z into a small
						// backward component. For example, (0.1,-0.2,1) becomes (0.1,-0.2,-0.2),
						// normalizes to about (0.33,-0.67,-0.67), and is sent at speed 3.
						directoinInfoParam.z = -(Mathf.Abs(directoinInfoParam.z))*0.2f;
						directoinInfoParam.Normalize();
							ball.GetComponent<Rigidbody>().velocity = directoinInfoParam * 3.0f;
						SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.BodyHit);
						StartCoroutine(ballHitPlayer());
				}else{
						SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.Missed);
				}
		}

		//executed ON HITTED BODY
		IEnumerator ballHitPlayer()
		{
				// Lets the deflected ball travel for 1.5 s, then stops it and places it at the
				// wicket keeper.
				yield return new WaitForSeconds(1.5f);
				Debug.Log("AFTER COUTIRNE DELAY");
				BallInformationHolder.ballInfo.resetRigidBall ();
				ball.position = WicketKeeperTrigger.wk.wicketKeeper.position;
		
		}

	


	/// <summary>
	/// Called every frame with a flag for which controller is active; when the AI flag is set, the
	/// UI flag is not read.
	/// </summary>
	public void battingTriggerUpdate(bool isBattingAIOn ,bool isBattingUIOn) {
		
				if (isBattingAIOn) {

						if (!shotExecuted) {
					

								if (!isShotAvailable) {
										
										// Asks the AI for a shot once per delivery; judging starts
										// on the following frame.
										battingShot = BattingAI.btAI.getBattingShot (ballInfoHolder);
										isShotAvailable = true;
										Debug.Log ("battingTriggerUpdate:::::::::::::isShotAvailable");
								} else {
											// Starts the AI animation at most once per delivery,
											// as soon as the ball passes the shot's start z.
											if(ballInfoHolder.myTransform.position.z > battingShot.ballPosWhenShotStarted.z && !aiDoneAnimation){
												aiDoneAnimation = true;
												Debug.Log("SSSSSSSS::::"+battingShot);
												BattingUIControls.instance.playAnimForAI(battingShot);
											}
											BattingUIControls.instance.positionBatsmanForAI(battingShot);
										shotExecuteUpdate ();
								}
						}
		
				} else {
						//THIS WILL BE USER INTERACTION UPDATE AND NOT AI
						
						BattingUIControls.instance.MyUpdate(ballInfoHolder.ballchar);
						// A shot is taken from the controls only when they offer one. Judging
						// still runs through the call below, so if the ball passes with no shot
						// taken, it counts as a miss.
						if(!isShotAvailable) {
								if(BattingUIControls.instance.isShotAvailable){
										battingShot = BattingUIControls.instance.getBattingShot();
										isShotAvailable = true;
										Debug.Log("shotFOUND");
								}
						}else {
								shotExecuteUpdate();
						}




						shotExecuteUpdate ();
				}
		
		}
		
	/// <summary>
	/// Entry counts only while the ball is bowled; entries in any other state are ignored, so a
	/// returning ball does not restart the delivery.
	/// </summary>
	void OnTriggerEnter(Collider c)	{
				if (GameStateManager.gsm.CurrentState == STATES.BOWLER_BALLED){
						Debug.Log ("OnTriggerEnterBatsMantrigger");
					balchar = ballInfoHolder.ballchar;
										isShotAvailable = false;
										aiDoneAnimation = false;
										shotExecuted = false;
										GameStateManager.gsm.changeState_bowlerBalled_battingTrigger();		
										Debug.Log ("OnTriggerEnterBatsMantriggereeeeeeeee");
				}
	}
	
}

/*
 * Moves the bowled ball in two tweened legs: first from the release point down to the bounce spot,
 * then on to a computed final point beyond it. deliverBall2 stores the delivery on the ball's info
 * holder, starts the first tween and precomputes the second path. When the first tween completes
 * it calls bounceback, which runs that second path. Both legs share the time field.
 */
using UnityEngine;

public class BallDeliverer : MonoBehaviour {

		public static BallDeliverer bd;
		public BallChar ballChar;
		public Transform ball;
		public Transform StumpsPosition;
		public Transform WideLeft;
		public Transform WideRight;
		private float time ;
		public float bounceSettings = 0.5f;
		void Awake()
		{
				bd = this;
		
		}


		public void deliverBall()
		{
				deliverBall2 (ballChar);
		}

		private Vector3 calculateFinalPosition(BallChar ballChar)
		{
			
				Vector3 finalPosition  = (ballChar.bouncePosition - ballChar.balledFrom);
		
				finalPosition.y = -finalPosition.y;
				// Example: release (0,2,-10), bounce (0,0,10), spin 0.3, random 0. Offset y
				// becomes 2, then 2+1-20/15≈1.67, times 0.5 gives 0.83, minus 0.1 gives 0.73, and
				// x becomes 0.3, so the end is about (0.3,0.73,30).
				finalPosition.y += 1.0f - finalPosition.z/15.0f + Random.Range(0.0f,0.1f) ;
				finalPosition.y*=bounceSettings;
				finalPosition.x+=ballChar.spinSwingValue;
				finalPosition.y-=(ballChar.spinSwingValue/3.0f);
				finalPosition += ballChar.bouncePosition;
				

		return finalPosition;
		}


		private void deliverBall2(BallChar ballChar)
		{
			
				this.ballChar = ballChar;
				ball.position = ballChar.balledFrom;
				var bil = ball.GetComponent<BallInformationHolder> ();
				bil.ballchar = ballChar;
				// Flight time is the z distance divided by speed; a 20 unit gap at speed 25 gives
				// 0.8 s, which is used for both legs.
				time = (ballChar.bouncePosition.z -ballChar.balledFrom.z) / ballChar.speed;
				// The two interior points are lifted by time/10 to make a slight arc. The path
				// ends 0.1 short of the bounce in z, and onComplete calls bounceback on this
				// object.
				iTween.MoveTo(ball.gameObject, iTween.Hash("path",new Vector3[]{ballChar.balledFrom,0.7f*ballChar.balledFrom+0.3f*ballChar.bouncePosition + Vector3.up*time/10.0f,0.3f*ballChar.balledFrom+0.7f*ballChar.bouncePosition + Vector3.up*time/10.0f,ballChar.bouncePosition - new Vector3(0,0,0.1f)  },
				                                        "time",time,"easetype",iTween.EaseType.linear,"onComplete","bounceback","onCompleteTarget",gameObject));


				Vector3 finalPosition  = calculateFinalPosition(ballChar);
				ballChar.finalPosition = finalPosition;
				ballChar.finalPath = new Vector3[] { ballChar.bouncePosition,0.3f*finalPosition+0.7f*ballChar.bouncePosition + Vector3.up*time/5.0f ,0.7f*finalPosition+0.3f*ballChar.bouncePosition + Vector3.up*time/5.0f ,finalPosition };
				// Fraction of the bounce-to-final z span at which the stumps lie; PointOnPath uses
				// it to find where the ball passes them, and that point is then nudged 0.3 in z.
				float pathCompletionFactor = (StumpsPosition.position.z - bil.ballchar.bouncePosition.z) / (bil.ballchar.finalPosition.z - bil.ballchar.bouncePosition.z);
				Debug.Log (pathCompletionFactor+"");
				Debug.Log (bil.ballchar.finalPath[0]+": "+ bil.ballchar.finalPath[1]+": "+bil.ballchar.finalPath[2]+": "+ bil.ballchar.finalPath[3]);
				bil.ballchar.positionNextToStumps = iTween.PointOnPath (bil.ballchar.finalPath, pathCompletionFactor);
				bil.ballchar.positionNextToStumps.z +=0.3f;
				Debug.Log (bil.ballchar.positionNextToStumps + "::");

		}


		public void bounceback()
		{
				// Snaps to the exact bounce spot, since the first leg stopped 0.1 short, then runs
				// the precomputed path for the same duration.
				ball.gameObject.transform.position = ballChar.finalPath [0];
				iTween.MoveTo(ball.gameObject, iTween.Hash("path",ballChar.finalPath,
				                                        "time",time, "easetype",iTween.EaseType.linear));
				

				
		}

		public void setBallToDeliver(BallChar bc)
		{

				ballChar = bc;
				// Also pushes the delivery to the static info holder, so collision and wicket code
				// can see it before deliverBall runs.
				BallInformationHolder.ballInfo.ballchar = ballChar;
		
		
		}

}

/*
 * Generates random deliveries by choosing a bounce spot, bowling side, spin and speed, then hands
 * them to the current innings to build the ball. generateBall is static but reads the instance
 * stored by Awake, so that Awake must run first.
 */
using UnityEngine;

public class BowlingAI : MonoBehaviour {
		public bool ballFromLeft;
		public Transform leftBallingPos;
		public Transform rightBallingPos;
		public Transform defaultBouncePosition;
//BowlingAI VARIABLES
	public float spinMax ;
	public float spinMin;
	public float bouncePosMaxX;
	public float bouncePosMaxZ;
	public float bouncePosMinX;
	public float bouncePosMinZ;
	public float minSpeed;
	public float maxSpeed;


	public static BowlingAI bAI;
	public void Awake()
	{
		bAI = this;
	}
	/// <summary>
	/// Overwrites any Inspector values with fixed ranges once Start runs.
	/// </summary>
	void Start () {
		//BowlingAI VARIABLES Initilisation
				spinMax = 0.9f;
				spinMin = -0.9f;
				bouncePosMaxX = 0.4f;
				bouncePosMaxZ = 4.5f;
				bouncePosMinX = -0.4f;
				bouncePosMinZ = -3.0f;
				minSpeed = 21.0f;
				maxSpeed = 26.0f;
	}
	/*
	 * Logic of Ball Here
	 *  $ Spin value of Ball
	 *  $ Bounce Position Of Ball
	 *  $ Speed of Ball
	*/
	public static BallChar generateBall()
	{
		
		BowlingAI bowlAI = bAI;
		Vector3 bounceLocation =  bowlAI.defaultBouncePosition.position;
		// Offsets the default bounce spot by -0.4 to 0.4 in x and -3 to 4.5 in z.
		bounceLocation.x +=Random.Range(bowlAI.bouncePosMinX,bowlAI.bouncePosMaxX);
		bounceLocation.z +=Random.Range(bowlAI.bouncePosMinZ,bowlAI.bouncePosMaxZ);
		
		// One delivery in ten (a draw of 4 from 0 to 9) switches the bowling side, and the runner
		// is placed on the opposite side.
		bowlAI.ballFromLeft = (Random.Range (0, 10) == 4?(!bowlAI.ballFromLeft):bowlAI.ballFromLeft);
		Vector3 bowlerPosition =  (bowlAI.ballFromLeft)? bowlAI.leftBallingPos.position:bowlAI.rightBallingPos.position;
		BowlerRunning.br.setSideLeft (bowlAI.ballFromLeft);
		Running.r.setRunnerPosLeft (!bowlAI.ballFromLeft);
		float spinValue = Random.Range (bowlAI.spinMin, bowlAI.spinMax);
		float speed = Random.Range (bowlAI.minSpeed, bowlAI.maxSpeed);
		
		BallChar ballToReturn =  OverManager.ovm.currentInnings.getNextBall (bowlerPosition, bounceLocation, BallType.SPIN, spinValue, speed);
		
		// Only speeds within 1 of the maximum, 25 to 26 with the Start values, can be a no-ball,
		// with a one in ten chance.
		if(speed > bowlAI.maxSpeed-1.0f) {
			Debug.Log ("FastBall Condition");
			ballToReturn.isNoBall = Random.Range(0,10)==2;
		}
		return ballToReturn;
	}
}

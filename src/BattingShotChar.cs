/*
 * Holds one batting shot: where the batsman stood, the ball position when the shot began, its
 * direction, name, timing adjustment and power flag.
 */
using UnityEngine;

[System.Serializable]
public class BattingShotChar {
		public Vector3 batsmanPosition;
		public Vector3 ballPosWhenShotStarted;
		public Vector3 shotDirection;
		public string shotName;
		public float shotTimingAdjustmentValue;
		public bool isPowerHit;

		public BattingShotChar(Vector3 batsmanPosition,Vector3  ballPosWhenShotStarted,Vector3 shotDirection,bool isPowerHit)
		{
				this.batsmanPosition = batsmanPosition;
				this.ballPosWhenShotStarted = ballPosWhenShotStarted;
				this.shotDirection  = shotDirection;
				this.isPowerHit = isPowerHit;
		}
		/// <summary>
		/// Empty shot with zero vectors, an empty name and a zero timing adjustment.
		/// </summary>
		public BattingShotChar()
		{
				batsmanPosition = Vector3.zero;
				ballPosWhenShotStarted = Vector3.zero;
				shotDirection = Vector3.zero;
				isPowerHit = false;
				shotName = string.Empty;
		}
}

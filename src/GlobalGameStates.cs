/*
 * Defines BallChar, the per-delivery record whose flags are filled in as the ball is bowled,
 * struck and fielded, and which derives runs from them. Also defines the ball-type and dismissal
 * enums.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BallChar
{
		public Vector3 balledFrom;
		public Vector3 bouncePosition;
		public BallType balltype;
		public float spinSwingValue;
		public float speed;
		public Vector3 finalPosition;
		public Vector3 positionNextToStumps;
		public Vector3[] finalPath;

		public bool isTweening;
		public bool isFreeHit;
		public bool isNoBall;
		public bool isWideBall ;
		public bool isStruckByBat;
		public bool isHitByLeg;
		public bool wouldHitWicketIfContinued;
		public bool isPowerBall;

		public int runScore;
	
		public bool reachedBoundary;
		public bool hasBounced;
		public bool isWicket;
		public OUT_TYPE  outType;
		
		[System.NonSerialized]
		public Player bowler;
		
		[System.NonSerialized]
		public Player batsman;
		
		/// <summary>
		/// Reaching the boundary without a bounce after the bat is a six; with a bounce it is a
		/// four.
		/// </summary>
		public bool isSix{
				get{
						if (reachedBoundary && !hasBounced) {
								return true;
						}
						return false;
				}
		}
		
		public bool isFour {
				get {
						if( reachedBoundary && hasBounced) {
								return true;
						}
						return false;
				}
		}

		public bool isDot{
				get{
						return (getScore () == 0);
				}
				
		}
		
	
	/// <summary>
	/// Private, so deliveries are made only through createNewBall.
	/// </summary>
	private BallChar()
	{
		
	}

		
	public int getScore()
	{
				if (!isWicket) {
						// Example: runScore 2 on a no-ball gives 2+0+0+1 = 3; a no-ball four with
						// runScore 0 gives 5.
						return runScore + (isSix ? 6 : 0) + (isFour ? 4 : 0) + (isNoBall ? 1 : 0) + (isWideBall ? 1 : 0);
				} else {
						int score = 0;
						switch (outType) {
						case OUT_TYPE.BOLD_CATCH_LBW:
						case OUT_TYPE.BOLD:
						case OUT_TYPE.CATCH:
						case OUT_TYPE.LBW:
								score = 0;
								break;
						case OUT_TYPE.RUNOUT:
								// Run-outs keep the completed runs plus extras; every other
								// dismissal, including NOT_OUT when isWicket is set, scores 0.
								score = runScore +  (isWideBall?1:0) + (isNoBall?1:0);
								break;
						}
						return score;
				}
	}
		
		/// <summary>
		/// Removes the one-run extras, so a no-ball four credits 5 - 1 = 4 to the batsman.
		/// </summary>
		public int getBatsmanScore(){
				return (getScore () - (isWideBall ? 1 : 0) - (isNoBall ? 1 : 0));
		}
	

		
		public static BallChar createNewBall(
				Vector3 balledFrom,Vector3 bouncePosition,
				BallType bt,float spinSwing,float speed,bool isFreeHit)
		{
				
				BallChar bc = new BallChar();
				bc.balledFrom = balledFrom;
				bc.bouncePosition =  bouncePosition;
				bc.balltype = bt;
				bc.spinSwingValue = spinSwing;
				bc.speed = speed;
				bc.isFreeHit = isFreeHit;
	
		
				bc.isWideBall = false ;
				bc.isNoBall = false;
				bc.isStruckByBat = false;
				bc.hasBounced = false;
				bc.reachedBoundary = false;
				bc.isPowerBall = false;
				bc.isHitByLeg = false;
				bc.wouldHitWicketIfContinued = false;
				// isWicket, isTweening and outType are not set here and keep their defaults:
				// false, false, and BOLD, the first enum value.
				bc.runScore = 0;
				
				return bc;
		}
		
}

public enum BallType 
{
		LEG , STRAIGHT, OUT,SPIN,FAST
}

public enum OUT_TYPE
{
		BOLD , CATCH,BOLD_CATCH_LBW, LBW, RUNOUT, NOT_OUT
}

using UnityEngine;

public class Wicket : MonoBehaviour {
		public static Wicket wicket;

		void Awake() {
				wicket = this;
		}

		/// <summary>
		/// The ball on the stumps is out bowled, once a ball, and never on a free hit.
		/// </summary>
		public void wicketIsHit(Vector3 origin, Vector3 direction) {
				BallChar ball = BallInformationHolder.ballInfo.ballchar;
				if (ball.isWicket || ball.isFreeHit) {
						return;
				}
				ball.isWicket = true;
				ball.outType = OUT_TYPE.BOLD;
				Debug.Log ("Wicket hit: BOWLED");
		}
}

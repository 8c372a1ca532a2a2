using UnityEngine;

/// <summary>
/// Puts the bowler at the left or the right run-up.
/// </summary>
public class BowlerRunning : MonoBehaviour {
		public static BowlerRunning br;
		public Transform leftPosition;
		public Transform rightPosition;

		void Awake() {
				br = this;
		}

		public void setSideLeft(bool left) {
				transform.position = left ? leftPosition.position : rightPosition.position;
		}
}

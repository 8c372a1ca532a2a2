using UnityEngine;

/// <summary>
/// Puts the non-striker on the left or the right of the bowler's end.
/// </summary>
public class Running : BowlerRunning {
		public static Running r;

		void Awake() {
				r = this;
		}

		public void setRunnerPosLeft(bool left) {
				setSideLeft (left);
		}
}

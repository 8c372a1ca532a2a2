using UnityEngine;

public class ScorePanel : MonoBehaviour {
		public static ScorePanel sp;
		public bool isPaused;

		void Awake() {
				sp = this;
		}

		/// <summary>
		/// Pauses or resumes the match by stopping or restarting game time.
		/// </summary>
		public void pauseButtonPressed() {
				isPaused = !isPaused;
				Time.timeScale = isPaused ? 0 : 1;
		}
}

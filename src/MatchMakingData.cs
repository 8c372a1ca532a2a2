using UnityEngine;

/// <summary>
/// The choices made in the menu, read by the match scene.
/// </summary>
public class MatchMakingData : MonoBehaviour {
		public static MatchMakingData mmd;
		public Team yourTeam;
		public Team opponentTeam;
		public Mode mode;
		public DifficultyMode difficultyMode;
		// Stays true unless bowling is chosen in the match settings.
		public bool userBatsFirst = true;
		public int overs;

		void Awake() {
				mmd = this;
		}
}

using UnityEngine;

/// <summary>
/// Steps through the mode's allowed overs, clamped at both ends, and writes the choice into
/// MatchMakingData.
/// </summary>
public class OverSelectionPanel : MonoBehaviour {
		public static OverSelectionPanel osp;
		public UILabel oversLabel;
		public int[] allowedOvers;
		public int activeIndex;

		void Awake() {
				osp = this;
		}

		public void Start() {
				MatchMakingData.mmd.overs = allowedOvers [activeIndex];
				oversLabel.text = allowedOvers [activeIndex].ToString ();
		}

		public void OnClickRight() {
				activeIndex = Mathf.Clamp (activeIndex + 1, 0, allowedOvers.Length - 1);
				Start ();
		}

		public void OnClickLeft() {
				activeIndex = Mathf.Clamp (activeIndex - 1, 0, allowedOvers.Length - 1);
				Start ();
		}
}

using UnityEngine;

/// <summary>
/// A match mode: the overs it allows and whether the user's team only bats.
/// </summary>
public class Mode {
		public bool isBattingOnly;
		public int[] allowedOvers;

		public Mode(int[] allowedOvers) {
				this.allowedOvers = allowedOvers;
		}
}

using UnityEngine;

/// <summary>
/// A difficulty: its curve maps the shot's timing error (deltaZ) to the strength of the hit, and a
/// value below zero is a late shot.
/// </summary>
public class DifficultyMode {
		public string modeName;
		public AnimationCurve difficultyCurve;

		public DifficultyMode(string modeName, AnimationCurve difficultyCurve) {
				this.modeName = modeName;
				this.difficultyCurve = difficultyCurve;
		}
}

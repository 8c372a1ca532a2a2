using UnityEngine;

public class AllDifficultyMode {
		public static int defaultDifficultyIndex = 1;
		// Medium is 4 - 2*deltaZ; Easy falls slower and Hard faster. The last key lies past any
		// timing error the trigger allows, so a late shot still gives a value below zero.
		public static DifficultyMode[] allDifficultyModes = new DifficultyMode[] {
				new DifficultyMode ("Easy", new AnimationCurve (new Keyframe (0, 4), new Keyframe (8, -4))),
				new DifficultyMode ("Medium", new AnimationCurve (new Keyframe (0, 4), new Keyframe (8, -12))),
				new DifficultyMode ("Hard", new AnimationCurve (new Keyframe (0, 4), new Keyframe (8, -20)))
		};
}

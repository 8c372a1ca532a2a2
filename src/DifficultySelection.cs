/*
 * Steps through AllDifficultyMode's modes with left and right buttons. Each change writes the
 * chosen mode into MatchMakingData and shows its name. Both Start and OnEnable reset to the
 * default index, so the selection starts from the default each time the object is enabled.
 */
using UnityEngine;

public class DifficultySelection : MonoBehaviour
{
	public static DifficultySelection dsp;
	public UILabel difficultyName;
	 public int[] allowedDifficulties;
	public DifficultyMode selectedDifficulty;
	public int activeIndex;
	void Awake ()
	{
		dsp = this;
	}

	public void Start()
	{
		Debug.Log ("Difficulty Selection Start");
		// On the first enable Unity runs OnEnable before Start, so this repeats the same reset.
		activeIndex = AllDifficultyMode.defaultDifficultyIndex;
 		selectedDifficulty = AllDifficultyMode.allDifficultyModes [activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}

	/// <summary>
	/// Runs each time the settings screen is shown, so it starts again from the default.
	/// </summary>
	void OnEnable(){
		Debug.Log ("Difficulty Selection Enabled");
		activeIndex = AllDifficultyMode.defaultDifficultyIndex;
		selectedDifficulty = AllDifficultyMode.allDifficultyModes [activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}

	public void OnClickRight ()
	{

		activeIndex = activeIndex + 1;
		// Right stops at the last mode instead of wrapping; with three modes, pressing right at
		// index 2 stays at 2.
		if (activeIndex > AllDifficultyMode.allDifficultyModes.Length - 1) {
			activeIndex = AllDifficultyMode.allDifficultyModes.Length - 1;
		}
		Debug.Log ("RightPressed1111");
		selectedDifficulty = AllDifficultyMode.allDifficultyModes [activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}
	
	public void OnClickLeft ()
	{
 			activeIndex = activeIndex - 1 ; 
			// Left stops at index 0 instead of wrapping.
			if (activeIndex < 0) {
				activeIndex = 0;
			}

		Debug.Log ("LeftPressed1111");
		selectedDifficulty =AllDifficultyMode.allDifficultyModes [activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}
}

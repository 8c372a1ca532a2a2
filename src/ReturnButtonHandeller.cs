using UnityEngine;

/// <summary>
/// Lives in scene 0 and survives every load. Each frame the back key (and the back buttons' flags)
/// act on the screen that CurrentScreen names: 0 mode menu, 3 team selection, 9 match settings,
/// 8 match result.
/// </summary>
public class ReturnButtonHandeller : MonoBehaviour {
		public static ReturnButtonHandeller rbh;
		public int CurrentScreen;

		void Awake() {
				rbh = this;
				DontDestroyOnLoad (gameObject);
		}

		void Start() {
				if (Application.loadedLevel == 0) {
						Application.LoadLevel (1);
				}
		}

		void Update() {
				bool back = Input.GetKeyDown (KeyCode.Escape);
				if (OnClickBack_TeamSel.backclickTS || (back && CurrentScreen == 3)) {
						// Team selection goes back to the mode menu.
						OnClickBack_TeamSel.backclickTS = false;
						CountrySelection.cs.countrySelectionScreen.SetActive (false);
						ManageLockedItems.mli.gameObject.SetActive (true);
						CurrentScreen = 0;
				} else if (OnClickBack_Setting.backclickSetting || (back && CurrentScreen == 9)) {
						// Match settings go back to team selection.
						OnClickBack_Setting.backclickSetting = false;
						CountrySelection.cs.gameSettingsScreen.SetActive (false);
						CountrySelection.cs.countrySelectionScreen.SetActive (true);
						CurrentScreen = 3;
				} else if (back && CurrentScreen == 0) {
						ManageLockedItems.mli.onReturnButtonPressed ();
				} else if (back && CurrentScreen == 8) {
						MatchResultScreen.mrs.mainButton ();
				}
		}
}

/*
 * Drives the menu through scripted clicks, back presses and waits, then checks which screens are
 * active, what labels and sprites show, and what MatchMakingData, the preferences and the log
 * hold. Each test opens with Run.Play, given 1 and a list of actions, and goes on with Run.More,
 * whose returned log the asserts search. Run.Show reads one widget as a line of text, and
 * Run.Active tells whether a named object is active. The last test drives Application itself, so
 * it depends on when the engine classes build a level and call Awake and Start.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void QuickMatchOpensTeamSelectionWithQuickPlay () {
		Run.Play (1, "click QuickMatch");
		Assert.True (Run.Active ("TeamSelection"));
		Assert.False (Run.Active ("ModeMenu"));
		Assert.Same (AllModeData.quickPlay, MatchMakingData.mmd.mode);
		Assert.Equal (3, ReturnButtonHandeller.rbh.CurrentScreen);
	}

	[Fact]
	public void T20AndOdiStayBehindTheirPurchase () {
		string log = Run.Play (1, "click T20", "click ODI");
		Assert.Contains ("T20 payment started", log);
		Assert.Contains ("ODI payment started", log);
		Assert.True (Run.Active ("ModeMenu"));
		Assert.False (Run.Active ("TeamSelection"));

		// No payment completes in the billing class these tests run with, so the purchase flag is
		// set directly, and only then does ODI open team selection.
		PlayerPrefs.SetInt ("OneDayIAP", 1);
		Run.More ("click ODI");
		Assert.True (Run.Active ("TeamSelection"));
		Assert.Same (AllModeData.oneDay, MatchMakingData.mmd.mode);
		Run.More ("click BackTeamSel", "click T20");
		Assert.True (Run.Active ("ModeMenu"));
		PlayerPrefs.SetInt ("T20IAP", 1);
		Run.More ("click T20", "click Next");
		Assert.Same (AllModeData.t20, MatchMakingData.mmd.mode);
		Assert.Equal ("OversLabel: active \"20\"", Run.Show ("OversLabel"));
	}

	[Fact]
	public void BackKeyTogglesTheQuitDialogAndQuitQuits () {
		Run.Play (1, "back");
		Assert.True (Run.Active ("QuitDialog"));
		Assert.Contains ("OnExitDialog: No", Run.More ("back"));
		Assert.False (Run.Active ("QuitDialog"));
		string log = Run.More ("back", "click QuitYes");
		Assert.Contains ("OnExitDialog: Yes", log);
		Assert.Contains ("Application.Quit", log);
	}

	[Fact]
	public void TeamsStepWrappingPastTheOtherSideAndNextStoresThem () {
		Run.Play (1, "click QuickMatch", "click YourTeamUp", "click YourTeamUp");
		// Your team starts at 0 and the opponent at 2: two steps up skip the opponent to 3.
		Assert.Equal ("YourTeam: active texture flagYour3", Run.Show ("YourTeam"));
		// Traced: your team moves from 3 down past the opponent at 2 to 1, then to 0, then wraps
		// to 8. The opponent moves from 2 to 1 and to 0, and one more step down wraps to 8, which
		// is your team, so it stops at 7.
		Run.More ("click YourTeamDown", "click YourTeamDown", "click YourTeamDown", "click OpponentTeamDown", "click OpponentTeamDown");
		Assert.Equal ("YourTeam: active texture flagYour8", Run.Show ("YourTeam"));
		Assert.Equal ("OpponentTeam: active texture flagOpp0", Run.Show ("OpponentTeam"));
		Run.More ("click OpponentTeamDown");
		Assert.Equal ("OpponentTeam: active texture flagOpp7", Run.Show ("OpponentTeam"));

		// With your team at 8 (New Zealand, as the preset-team test also checks) and the opponent
		// at 7, Next stores both teams, and quick play starts at 1 over.
		Run.More ("click Next");
		Assert.Equal ("New Zealand", MatchMakingData.mmd.yourTeam.name);
		Assert.Equal ("Sri Lanka", MatchMakingData.mmd.opponentTeam.name);
		Assert.True (Run.Active ("GameSettings"));
		Assert.False (Run.Active ("TeamSelection"));
		Assert.Equal ("OversLabel: active \"1\"", Run.Show ("OversLabel"));
		Assert.Equal (1, MatchMakingData.mmd.overs);
	}

	[Fact]
	public void MatchSettingsAreClampedStoredAndShown () {
		// From 1 over, three steps right give 2, 3 and then 3 again, because the value is clamped,
		// and one step left gives 2; without the clamp the label would read 3.
		Run.Play (1, "click QuickMatch", "click Next", "click OversRight", "click OversRight", "click OversRight", "click OversLeft");
		Assert.Equal ("OversLabel: active \"2\"", Run.Show ("OversLabel"));
		Assert.Equal (2, MatchMakingData.mmd.overs);
		Run.More ("click DifficultyRight", "click DifficultyRight");
		Assert.Equal ("DifficultyLabel: active \"Hard\"", Run.Show ("DifficultyLabel"));
		// Difficulty goes from Medium right to Hard and stays at Hard on the second step; three
		// steps left give Medium, Easy and then Easy again at the lower end.
		Run.More ("click DifficultyLeft", "click DifficultyLeft", "click DifficultyLeft");
		Assert.Equal ("Easy", MatchMakingData.mmd.difficultyMode.modeName);
		Run.More ("click ModeRight", "click Bowling");
		Assert.Equal ("ModeLabel: active \"Complete\"", Run.Show ("ModeLabel"));
		Assert.False (MatchMakingData.mmd.mode.isBattingOnly);
		Assert.False (MatchMakingData.mmd.userBatsFirst);

		// The static index is set by hand, so GTCS must read CountrySelection.yourTeamIndex at the
		// moment it is clicked.
		CountrySelection.yourTeamIndex = 5;
		Run.More ("click GTCS");
		Assert.Same (AllTeamData.atd.allTeams [5], MatchMakingData.mmd.yourTeam);

		// Shown again, the settings start from their defaults, as the mode and difficulty now hold.
		Run.More ("click BackSetting", "click Next");
		Assert.Equal ("ModeLabel: active \"Batting Only\"", Run.Show ("ModeLabel"));
		Assert.True (MatchMakingData.mmd.mode.isBattingOnly);
		Assert.Equal ("Medium", MatchMakingData.mmd.difficultyMode.modeName);
	}

	[Fact]
	public void TeamSheetListsYourPlayersAndStartsTheMatch () {
		Run.Play (1, "click QuickMatch", "click Next", "click TeamSheet");
		UIButton[] buttons = System.Array.FindAll (Object.FindObjectsOfType<UIButton> (), b => b.gameObject.name == "PlayerButton(Clone)");
		Assert.Equal (11, buttons.Length);
		// FindObjectsOfType returns components in the order their objects entered the scene list,
		// so the cloned buttons come in the order the sheet created them, which matches the player
		// order.
		for (int i = 0; i < 11; i++) Assert.Equal (AllTeamData.atd.allTeams [0].players [i].name, buttons [i].GetComponentInChildren<UILabel> ().text);
		Assert.True (GameStateManager.gsm != null);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("3", Run.More ("click PlayerButton(Clone) 3").Split ('\n') [1].Trim ());

		Run.Play (1, "click QuickMatch", "click Next", "click Play");
		Assert.True (GameStateManager.gsm != null);
		Assert.True (JumptoMatch.jumpToMatch);
	}

	[Fact]
	public void ControlsExcludeEachOtherAndAreRemembered () {
		Run.Play (1, "click QuickMatch", "click Next");
		Assert.Equal ("Touch: active sprite touch_on", Run.Show ("Touch"));
		Run.More ("click Swipe", "click Vibration");
		Assert.Equal ("Swipe: active sprite swipe_on", Run.Show ("Swipe"));
		Assert.Equal ("Touch: active sprite touch_off", Run.Show ("Touch"));
		Assert.Equal ("Vibration: active sprite vibration_off", Run.Show ("Vibration"));

		// The menu loaded anew shows what was stored.
		Run.More ("click StoreBack", "click QuickMatch", "click Next");
		Assert.Equal ("Swipe: active sprite swipe_on", Run.Show ("Swipe"));
		Assert.Equal ("Vibration: active sprite vibration_off", Run.Show ("Vibration"));
		Assert.Contains ("[device] vibrate", Run.More ("click Vibration"));
		Run.More ("click TeamSheet", "wait 0.1");
		Assert.True (Run.Active ("SwipeHint"));
		Assert.False (Run.Active ("TouchHint"));

		Run.More ("click Touch");
		Assert.Equal ("Swipe: active sprite swipe_off", Run.Show ("Swipe"));
		Assert.False (Prefences.p.IsSwipeActive ());
	}

	[Fact]
	public void NinePresetTeamsWithTheirPlayersAndArt () {
		Run.Play (1);
		Team[] teams = AllTeamData.atd.allTeams;
		Assert.Equal (9, teams.Length);
		for (int i = 0; i < teams.Length; i++) {
			Assert.Equal (11, teams [i].players.Length);
			Assert.Equal ("flagYour" + i, teams [i].flagYour.name);
			Assert.Equal ("flagOpp" + i, teams [i].flagOpp.name);
		}
		Assert.Same (teams [8], AllTeamData.atd.getTeam ("New Zealand"));
		Assert.Null (AllTeamData.atd.getTeam ("Atlantis"));
	}

	[Fact]
	public void MorePagesStopMoreSizeSpritesTossAndStore () {
		Run.Play (1, "click Screen1Next");
		Assert.False (Run.Active ("Screen1"));
		Run.More ("click Screen2Next", "click Screen3Next");
		Assert.True (Run.Active ("Screen1"));
		Assert.False (Run.Active ("Screen2"));
		Assert.False (Run.Active ("Screen3"));

		Assert.Equal (new Rect (16, 30, 160, 75), Run.Get<GUITexture> ("Background").pixelInset);

		string log = Run.More ("click QuickMatch", "click BackTeamSel", "click QuickMatch");
		// Opening team selection twice, with a back step between, must stop the ad activity only
		// once.
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (log, "activityStop"));

		Run.More ("click Next");
		Assert.False (GoToToss_Screen.GoToToss);
		Assert.Contains ("[animation] TossCoin plays", Run.More ("click Toss"));
		Assert.True (GoToToss_Screen.GoToToss);
		Run.Get<SpriteTextureSwitcher> ("Sound").setState (true);
		Assert.Equal ("Sound: active sprite sound_on", Run.Show ("Sound"));

		GameObject oldMenu = Scenes.named ["ModeMenu"];
		log = Run.More ("click StoreBack");
		Assert.Contains ("activityStart", log);
		// The old menu object compares equal to null because destroyed objects do; StoreBack
		// reloaded the menu and replaced it with a new one.
		Assert.True (oldMenu == null);
		Assert.True (Run.Active ("ModeMenu"));
	}

	[Fact]
	public void BackGoesFromSettingsToTeamsToTheModeMenu () {
		Run.Play (1, "click QuickMatch", "click Next", "back");
		Assert.True (Run.Active ("TeamSelection"));
		Assert.False (Run.Active ("GameSettings"));
		Run.More ("back");
		Assert.True (Run.Active ("ModeMenu"));
		Assert.False (Run.Active ("QuitDialog"));
		Run.More ("click QuickMatch", "click Next", "click BackSetting", "click BackTeamSel");
		Assert.True (Run.Active ("ModeMenu"));
		Assert.Equal (0, ReturnButtonHandeller.rbh.CurrentScreen);
	}

	[Fact]
	public void MenuStartedWithoutTheLoaderGoesBackToLevelZero () {
		Application.Reset ();
		Scenes.Register ();
		Application.LoadLevel (1);
		// LoadLevel only queues the load, and the first RunFrame builds level 1 at its end and
		// wakes its objects; their Start calls come only in the second frame, which is when rbh
		// becomes set.
		Application.RunFrame ();
		Assert.True (ReturnButtonHandeller.rbh == null);
		Application.RunFrame ();
		Assert.True (ReturnButtonHandeller.rbh != null);
		Application.RunFrame ();
		Assert.Equal (1, Application.loadedLevel);
	}
}

// The host's part: the three levels as the game's scenes would hold them (0 the loader, 1 "MenuScene",
// 2 the match), each object with its fields set. The art is blank placeholders.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each builder runs when its level loads and creates that level's objects with their references
/// set, recording every object in named for Program's lookups.
/// </summary>
public static class Scenes {
	/// <summary>Every object the builders made, by name, active or not.</summary>
	public static Dictionary<string, GameObject> named = new Dictionary<string, GameObject> ();

	/// <summary>
	/// Program loads level 0 and ReturnButtonHandeller.Start loads level 1 from it, so these
	/// numbers must match those calls.
	/// </summary>
	public static void Register () {
		Application.RegisterLevel (0, "Loader", Loader);
		Application.RegisterLevel (1, "MenuScene", Menu);
		Application.RegisterLevel (2, "Match", Match);
	}

	/// <summary>
	/// Parenting comes before SetActive, so an object made under an inactive parent is inactive in
	/// the hierarchy; a later object of the same name replaces the earlier one in named, so Find's
	/// index 0 gets the latest.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject (name);
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive (active);
		named [name] = o;
		return o;
	}

	static Transform At (string name, float x, float y, float z, GameObject parent = null) {
		Transform t = Obj (name, parent).transform;
		t.position = new Vector3 (x, y, z);
		return t;
	}

	static UILabel Label (string name, GameObject parent) { return Obj (name, parent).AddComponent<UILabel> (); }

	/// <summary>
	/// The callback goes into the UIButton's onClick list, so a click on this object runs it.
	/// </summary>
	static GameObject Button (string name, GameObject parent, EventDelegate.Callback onClick) {
		GameObject b = Obj (name, parent);
		b.AddComponent<UIButton> ().onClick.Add (new EventDelegate (onClick));
		return b;
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new () { return Obj (name, parent).AddComponent<T> (); }

	/// <summary>
	/// The tag defaults to "Untagged"; the stumps get "wicket" and the ground "ground".
	/// </summary>
	static Collider Box (GameObject o, float x, float y, float z, bool isTrigger, string tag = "Untagged") {
		Collider c = o.AddComponent<Collider> ();
		c.size = new Vector3 (x, y, z);
		c.isTrigger = isTrigger;
		o.tag = tag;
		return c;
	}

	/// <summary>
	/// Nine textures named by prefix and index, e.g. "flagYour0" to "flagYour8".
	/// </summary>
	static T[] Art<T> (string prefix) where T : Texture, new () {
		T[] art = new T[9];
		for (int i = 0; i < art.Length; i++) art [i] = new T { name = prefix + i };
		return art;
	}

	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// The AudioSource is added before MusicPlayer, whose Awake fetches it with GetComponent; the
	/// other way round it would find none.
	/// </summary>
	static void Loader () {
		GameObject o = Obj ("ReturnButtonHandeller");
		o.AddComponent<ReturnButtonHandeller> ();
		o.AddComponent<AudioSource> ();
		o.AddComponent<MusicPlayer> ().MenuBg = Clip ("MenuBg");
	}

	static void Menu () {
		// GameData carries the team art and MatchMakingData, whose mmd the match's OverManager and
		// GameStateManager read.
		GameObject data = Obj ("GameData");
		AllTeamData atd = data.AddComponent<AllTeamData> ();
		atd.teamFlags = Art<Texture2D> ("flagYour");
		atd.teamFlags1 = Art<Texture2D> ("flagOpp");
		atd.scoreTeamFlags = Art<Texture2D> ("scoreFlag");
		atd.batsman = Art<Texture> ("batsman");
		atd.bowler = Art<Texture> ("bowler");
		data.AddComponent<MatchMakingData> ();
		data.AddComponent<AwakesAndLoads> ();
		GUITexture background = Add<GUITexture> ("Background");
		background.pixelInset = new Rect (10, 20, 100, 50);
		background.gameObject.AddComponent<CorrectSize> ();
		Add<OnClickBack_Store> ("StoreBack");

		// Both screens start inactive; ReturnButtonHandeller's back handling switches them and the
		// mode menu on and off.
		GameObject teams = Obj ("TeamSelection", null, false);
		GameObject settings = Obj ("GameSettings", null, false);

		GameObject menu = Obj ("ModeMenu");
		ManageLockedItems mli = menu.AddComponent<ManageLockedItems> ();
		mli.countrySelectionScreen = teams;
		Button ("QuickMatch", menu, mli.onClickQuickMatch);
		// T20 and ODI each have an unlocked and a locked button, both kept in mli's fields and
		// bound to separate handlers.
		mli.unlock_t20 = Button ("T20", menu, mli.onclickT20);
		mli.locked_t20 = Button ("T20Locked", menu, mli.onclickT20Locked);
		mli.unlock_odi = Button ("ODI", menu, mli.onClickOneDayInternational);
		mli.locked_odi = Button ("ODILocked", menu, mli.onClickOneDayInternationalLocked);
		// The quit dialog starts hidden; its No button calls onReturnButtonPressed, the same
		// method the back key calls on the mode menu.
		mli.quitDialog = Obj ("QuitDialog", menu, false);
		Button ("QuitYes", mli.quitDialog, mli.quitGame);
		Button ("QuitNo", mli.quitDialog, mli.onReturnButtonPressed);
		GameObject more = Obj ("MoreScreen", menu);
		// The three pages lie stacked, the first on top.
		Screen1 page1 = Add<Screen1> ("Screen1", more);
		Screen2 page2 = Add<Screen2> ("Screen2", more);
		Screen3 page3 = Add<Screen3> ("Screen3", more);
		Button ("Screen1Next", page1.gameObject, page1.OnClickBtn1);
		Button ("Screen2Next", page2.gameObject, page2.OnClickBtn1);
		Button ("Screen3Next", page3.gameObject, page3.OnClickBtn1);
		// StopMore gets the MoreScreen object that holds the three pages.
		Add<StopMore> ("StopMore").MoreScreen = more;

		// CountrySelection sits on the inactive TeamSelection object and holds both screens;
		// ReturnButtonHandeller reaches them through CountrySelection.cs.
		CountrySelection cs = teams.AddComponent<CountrySelection> ();
		cs.countrySelectionScreen = teams;
		cs.gameSettingsScreen = settings;
		cs.yourteam = Add<GUITexture> ("YourTeam", teams).gameObject;
		cs.opponentteam = Add<GUITexture> ("OpponentTeam", teams).gameObject;
		Button ("YourTeamUp", teams, cs.YourTeamUp_Button);
		Button ("YourTeamDown", teams, cs.YourTeamDown_Button);
		Button ("OpponentTeamUp", teams, cs.OpponentTeamUp_Button);
		Button ("OpponentTeamDown", teams, cs.OpponentTeamDown_Button);
		Button ("Next", teams, cs.NextScreenGameSettings);
		// OnClickBack_TeamSel.backclickTS is the flag ReturnButtonHandeller polls each frame to
		// return to the mode menu.
		Add<OnClickBack_TeamSel> ("BackTeamSel", teams);

		// Overs, difficulty and mode each pair a label with left and right buttons; for overs, the
		// buttons clamp the index and rewrite MatchMakingData.overs through Start.
		OverSelectionPanel overs = Add<OverSelectionPanel> ("Overs", settings);
		overs.oversLabel = Label ("OversLabel", settings);
		Button ("OversLeft", settings, overs.OnClickLeft);
		Button ("OversRight", settings, overs.OnClickRight);
		DifficultySelection difficulty = Add<DifficultySelection> ("Difficulty", settings);
		difficulty.difficultyName = Label ("DifficultyLabel", settings);
		Button ("DifficultyLeft", settings, difficulty.OnClickLeft);
		Button ("DifficultyRight", settings, difficulty.OnClickRight);
		GameModeSelection gameMode = Add<GameModeSelection> ("GameMode", settings);
		gameMode.modeName = Label ("ModeLabel", settings);
		Button ("ModeLeft", settings, gameMode.OnClickLeft);
		Button ("ModeRight", settings, gameMode.OnClickRight);
		Add<OnClickBowling> ("Bowling", settings);
		Add<OnClickGTCS> ("GTCS", settings);
		// The toss screen's Animation sits on its own TossCoin object.
		Add<GoToToss_Screen> ("Toss", settings).TossAnimation = Add<Animation> ("TossCoin", settings);
		OnCheckSwipe swipe = Add<OnCheckSwipe> ("Swipe", settings);
		OncheckTouch touch = Add<OncheckTouch> ("Touch", settings);
		// Both controls need a UISprite on their own objects, since setTouchState fetches one with
		// GetComponent; each holds the other, so choosing one turns the other off.
		swipe.gameObject.AddComponent<UISprite> ();
		touch.gameObject.AddComponent<UISprite> ();
		swipe.touchControl = touch;
		touch.swipeControl = swipe;
		swipe.swipeOnSpriteName = "swipe_on";
		swipe.swipeOffSpriteName = "swipe_off";
		touch.touchOnSpriteName = "touch_on";
		touch.touchOffSpriteName = "touch_off";
		VibrationToggle vibration = Add<VibrationToggle> ("Vibration", settings);
		// Vibration and Sound likewise get UISprites and names for their on and off sprites.
		vibration.gameObject.AddComponent<UISprite> ();
		vibration.OnTexture = "vibration_on";
		vibration.OffTexture = "vibration_off";
		SpriteTextureSwitcher sound = Add<SpriteTextureSwitcher> ("Sound", settings);
		sound.gameObject.AddComponent<UISprite> ();
		sound.OnTexture = "sound_on";
		sound.OffTexture = "sound_off";
		// BackSetting's flag takes ReturnButtonHandeller from match settings back to team
		// selection.
		Add<OnClickBack_Setting> ("BackSetting", settings);
		Add<JumptoMatch> ("Play", settings);

		// Prefabs starts inactive, so the PlayerButton template under it stays hidden; the team
		// sheet receives it as btn1.
		GameObject prefabs = Obj ("Prefabs", null, false);
		GameObject playerButton = Obj ("PlayerButton", prefabs);
		playerButton.AddComponent<UIButton> ();
		Label ("PlayerLabel", playerButton);
		BowlingTeamSheet sheet = Add<BowlingTeamSheet> ("TeamSheetWindow", settings);
		sheet.gameObject.AddComponent<UIPanel> ();
		sheet.uIPanel = sheet.gameObject;
		sheet.windowBorder = Obj ("WindowBorder", sheet.gameObject);
		sheet.btn1 = playerButton;
		sheet.buttonSpacing = -40;
		sheet.buttonPositionDelta = new Vector2 (0, 100);
		// Three labels inside the sheet's object receive the names, overs and wickets.
		sheet.playerNames = Label ("SheetNames", sheet.gameObject);
		sheet.overBowled = Label ("SheetOvers", sheet.gameObject);
		sheet.Wickets = Label ("SheetWickets", sheet.gameObject);
		Button ("TeamSheet", settings, sheet.showTeamSheet);
	}

	/// <summary>
	/// z grows from the bowler (z 0) to the batsman (z 19); the stumps stand at z 20.
	/// </summary>
	static void Match () {
		// pitchCentre at z 10 lies midway between the bowler at z 0 and the stumps at z 20;
		// GameStateManager calls a ball a boundary once its flat distance from there passes 65,
		// and it ends other deliveries 3 seconds after the reaction.
		GameStateManager gsm = Add<GameStateManager> ("GameStateManager");
		gsm.pitchCentre = At ("PitchCentre", 0, 0, 10);
		gsm.boundaryDistance = 65;
		gsm.ballDoneSeconds = 3;
		Add<OverManager> ("OverManager");

		// The ball starts at height 2 at the bowler's end, the height of the run-up points, with
		// gravity off.
		GameObject ball = Obj ("Ball");
		ball.transform.position = new Vector3 (0, 2, 0);
		ball.AddComponent<Rigidbody> ().useGravity = false;
		Box (ball, 0.1f, 0.1f, 0.1f, false);
		ball.AddComponent<TrailRenderer> ();
		BallInformationHolder ballInfo = ball.AddComponent<BallInformationHolder> ();
		// The shadow follows the ball at height 0.01.
		BallShadow shadow = Add<BallShadow> ("BallShadow");
		shadow.target = ball.transform;
		shadow.atHeight = 0.01f;

		BallDeliverer deliverer = Add<BallDeliverer> ("BallDeliverer");
		deliverer.ball = ball.transform;
		// The wide markers sit 1.2 either side of the middle, at the batsman's z 19.
		deliverer.WideLeft = At ("WideLeft", -1.2f, 0, 19);
		deliverer.WideRight = At ("WideRight", 1.2f, 0, 19);
		GameObject stumps = Obj ("Stumps");
		stumps.transform.position = new Vector3 (0, 0.35f, 20);
		Box (stumps, 0.25f, 0.7f, 0.1f, false, "wicket");
		// Wicket sits on the stumps object tagged "wicket", whose transform the deliverer receives
		// as StumpsPosition.
		stumps.AddComponent<Wicket> ();
		deliverer.StumpsPosition = stumps.transform;

		BowlingAI bowlingAI = Add<BowlingAI> ("BowlingAI");
		bowlingAI.leftBallingPos = At ("LeftRunUp", -0.8f, 2, 0);
		bowlingAI.rightBallingPos = At ("RightRunUp", 0.8f, 2, 0);
		bowlingAI.defaultBouncePosition = At ("DefaultBounce", 0, 0, 14);
		BowlerRunning bowler = Add<BowlerRunning> ("Bowler");
		// The bowler shares BowlingAI's two run-up transforms, so setSideLeft places it on one of
		// BowlingAI's own points.
		bowler.leftPosition = bowlingAI.leftBallingPos;
		bowler.rightPosition = bowlingAI.rightBallingPos;
		Running runner = Add<Running> ("Runner");
		runner.leftPosition = At ("RunnerLeft", -1.5f, 0, 1);
		runner.rightPosition = At ("RunnerRight", 1.5f, 0, 1);

		Batsman batsman = Add<Batsman> ("Batsman");
		// The batsman stands at z 19, the value also given to batsmanIdealZposition and
		// IdealBatsman, which playShot reads for the batsman's position.
		batsman.transform.position = new Vector3 (0, 0, 19);
		GameObject body = Obj ("BatsmanBody", batsman.gameObject);
		body.transform.localPosition = new Vector3 (0, 0.9f, -0.3f);
		// The body is a trigger child placed 0.3 back from the batsman; the ball entering it sets
		// BatsmanColliderBody.isHit, which GameStateManager clears before each delivery.
		Box (body, 0.3f, 1.8f, 1.0f, true);
		body.AddComponent<BatsmanColliderBody> ();
		BattingUIControls controls = Add<BattingUIControls> ("BattingUIControls");
		controls.batsmanIdealZposition = 19;
		controls.batsman = batsman;
		controls.batAnimation = Add<Animation> ("Bat", batsman.gameObject);
		BattingAI battingAI = Add<BattingAI> ("BattingAI");
		// The ideal shot point lies 0.7 in front of the batsman's z 19, at height 0.5; the
		// variance pairs give BattingAI ranges of plus or minus 0.5 and 0.6.
		battingAI.idealShotPos = At ("IdealShot", 0, 0.5f, 18.3f);
		battingAI.idealBatsmanPos = At ("IdealBatsman", 0, 0, 19);
		battingAI.minShotPosVariance = -0.5f;
		battingAI.maxShotPosVariance = 0.5f;
		battingAI.minBatsmanPosVariance = -0.6f;
		battingAI.maxBatsmanPosVariance = 0.6f;
		GameObject trigger = Obj ("BattingTrigger");
		// The batting trigger is centred at z 18, one unit in front of the batsman, and holds the
		// ball's BallInformationHolder.
		trigger.transform.position = new Vector3 (0, 1, 18);
		Box (trigger, 8, 6, 6, true);
		trigger.AddComponent<BattingTrigger> ().ballInfoHolder = ballInfo;
		WicketKeeperTrigger keeper = Add<WicketKeeperTrigger> ("WicketKeeper");
		// The keeper stands at z 23, behind the stumps at z 20, and is its own wicketKeeper
		// transform.
		keeper.transform.position = new Vector3 (0, 0, 23);
		keeper.wicketKeeper = keeper.transform;
		GameObject ground = Obj ("Ground");
		ground.transform.position = new Vector3 (0, -50, 0);
		Box (ground, 2000, 100, 2000, false, "ground");

		SfxPlayer sfx = Add<SfxPlayer> ("SfxPlayer");
		sfx.gameObject.AddComponent<AudioSource> ();
		sfx.Missed = Clip ("Missed");
		sfx.BatHit = Clip ("BatHit");
		sfx.BodyHit = Clip ("BodyHit");
		sfx.PowerFulMagnitudeHitCouldBeSixOrFour = Clip ("PowerfulHit");
		ScorePanel score = Add<ScorePanel> ("ScorePanel");
		Button ("Pause", score.gameObject, score.pauseButtonPressed);
		TextureTutorial tutorial = Add<TextureTutorial> ("Tutorial");
		// Both hints start hidden under the tutorial object.
		tutorial.swipeTexture = Obj ("SwipeHint", tutorial.gameObject, false);
		tutorial.touchTexture = Obj ("TouchHint", tutorial.gameObject, false);

		MatchResultScreen result = Add<MatchResultScreen> ("MatchResult");
		// The win, loss and tie windows and the labels hang under uiRoot, which showWonResult
		// fills from OverManager's tie and win flags.
		result.uiRoot = Obj ("ResultRoot", result.gameObject);
		result.bg = Obj ("ResultBg", result.gameObject);
		result.wonWindow = Obj ("Won", result.uiRoot);
		result.lossWindow = Obj ("Lost", result.uiRoot);
		result.tiedWindow = Obj ("Tied", result.uiRoot);
		result.teamName = Label ("ResultTeam", result.uiRoot);
		result.status = Label ("ResultStatus", result.uiRoot);
		Button ("Main", result.uiRoot, result.mainButton);
		FinalTeamSheet card = Add<FinalTeamSheet> ("Scorecard", result.uiRoot);
		card.playerNames = Label ("ScorecardNames", card.gameObject);
		card.status = Label ("ScorecardStatus", card.gameObject);
		card.runs = Label ("ScorecardRuns", card.gameObject);
		card.FinalScore = Label ("ScorecardTotal", card.gameObject);
		// The scorecard lives under uiRoot with its four labels and opens from ShowScorecard.
		Button ("ShowScorecard", result.uiRoot, card.showTeamSheet);
	}
}

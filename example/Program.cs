// The host's part: starts the game at level 0, then reads one command a line from standard input and
// runs frames as Unity would, delivering touches and keys. What the game logs goes to standard output.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Caps the until command at 36,000 frames, which is 600 seconds at the 60 frames a second that
	/// wait uses.
	/// </summary>
	const int maxUntilFrames = 60 * 600;

	public static void Main (string[] args) {
		// An optional first argument is the integer seed; without one, Start skips InitState.
		Start (args.Length > 0 ? int.Parse (args [0]) : (int?)null);
		string line;
		while ((line = Console.ReadLine ()) != null) Command (line);
	}

	/// <summary>A fresh start at level 0, seeded where a seed is given, up to the mode menu.</summary>
	public static void Start (int? seed) {
		Application.Reset ();
		if (seed.HasValue) UnityEngine.Random.InitState (seed.Value);
		Scenes.Register ();
		Application.LoadLevel (0);
		// These frames let level 0 run: ReturnButtonHandeller.Start sees level 0 loaded and loads
		// level 1, so commands begin at the menu.
		Frames (3);
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++) Application.RunFrame ();
	}

	/// <summary>
	/// Each call is one frame with the pointer at (x, y); tap and swipe pair a held frame with a
	/// released one.
	/// </summary>
	static void Touch (float x, float y, bool held) {
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.mouseHeld = held;
		Application.RunFrame ();
	}

	static GameObject Find (string name, int index = 0) {
		GameObject built;
		// Index 0 takes the object the builders registered, active or not; other indexes, or a
		// null entry, count name matches among all Transforms, and ElementAtOrDefault yields null
		// past the last one.
		if (index == 0 && Scenes.named.TryGetValue (name, out built) && built != null) return built;
		return UnityEngine.Object.FindObjectsOfType<Transform> ().Select (t => t.gameObject).Where (o => o.name == name).ElementAtOrDefault (index);
	}

	public static void Command (string line) {
		string[] w = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w [0].StartsWith ("#")) return;
		Console.WriteLine ("> " + line);
		// Words after the command become invariant-culture floats, 0 where they do not parse, so
		// "wait x" runs no frame.
		float[] n = w.Skip (1).Select (s => float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0).ToArray ();
		switch (w [0]) {
		case "click":
			GameObject target = Find (w [1], w.Length > 2 ? int.Parse (w [2]) : 0);
			// OnClick goes only to an object active in the hierarchy; the frame after it lets the
			// handler's effects run.
			if (target != null && target.activeInHierarchy) target.SendMessage ("OnClick");
			else Console.WriteLine (w [1] + " is not active");
			Frames (1);
			break;
		case "tap":
			// With fewer than two numbers the tap lands at the screen centre, so "tap 100" still
			// taps the centre.
			float x = n.Length > 1 ? n [0] : Screen.width / 2f, y = n.Length > 1 ? n [1] : Screen.height / 2f;
			Touch (x, y, true);
			Touch (x, y, false);
			break;
		case "swipe":
			Touch (n [0], n [1], true);
			Touch (n [2], n [3], false);
			break;
		case "back":
			Input.keysDown.Add (KeyCode.Escape);
			Frames (1);
			break;
		case "wait":
			// Seconds become frames at 60 a second, rounded: "wait 0.5" runs 30 frames.
			Frames ((int)Math.Round (n [0] * 60));
			break;
		case "until":
			STATES state = Enum.Parse<STATES> (w [1]);
			Func<bool> reached = () => GameStateManager.gsm != null && GameStateManager.gsm.CurrentState == state;
			// The check comes before each frame, so a state already reached runs no frame at all.
			for (int frames = 0; frames < maxUntilFrames && !reached (); frames++) Application.RunFrame ();
			Console.WriteLine (reached () ? "reached " + state : state + " not reached");
			break;
		case "show":
			Console.WriteLine (Show (Find (w [1]), w [1]));
			break;
		default:
			Console.WriteLine ("unknown command: " + w [0]);
			break;
		}
	}

	static string Show (GameObject o, string name) {
		if (o == null) return name + ": not in the scene";
		string text = name + ": " + (o.activeInHierarchy ? "active" : "inactive");
		UILabel label = o.GetComponent<UILabel> ();
		UISprite sprite = o.GetComponent<UISprite> ();
		GUITexture texture = o.GetComponent<GUITexture> ();
		if (label != null) text += " \"" + label.text.Replace ("\n", "|").Replace ("\t", " ") + "\"";
		if (sprite != null) text += " sprite " + sprite.spriteName;
		if (texture != null && texture.texture != null) text += " texture " + texture.texture.name;
		return text;
	}
}

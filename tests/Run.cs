using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Runs the example's host as a player would and keeps what it printed.</summary>
static class Run {
	public static string Play (int seed, params string[] commands) {
		Program.Start (seed);
		return More (commands);
	}

	public static string More (params string[] commands) {
		return Capture (() => { foreach (string c in commands) Program.Command (c); });
	}

	/// <summary>What the action printed.</summary>
	public static string Capture (Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	public static string Text (string name) { return Get<UILabel> (name).text; }

	public static string Show (string name) { return More ("show " + name).Split ('\n') [1].Trim (); }

	public static bool Active (string name) { return Scenes.named [name].activeInHierarchy; }

	public static T Get<T> (string name) { return Scenes.named [name].GetComponent<T> (); }

	/// <summary>From the mode menu into the match scene: quick match, the settings' clicks, then the team sheet.</summary>
	public static string Match (int seed, params string[] settings) {
		Play (seed, "click QuickMatch", "click Next");
		More (settings);
		return More ("click TeamSheet", "tap");
	}
}

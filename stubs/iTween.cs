// Stand-in for iTween, the tweening library: MoveTo walks an object along a Catmull-Rom curve through
// the path's points over the given time (linear), then sends its onComplete message; PointOnPath gives a
// point of that same curve. Written from the game's calls, not from the library.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear }

	Vector3[] path;
	float duration, elapsed;
	string onComplete;
	GameObject onCompleteTarget;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Stop (target);
		iTween tween = target.AddComponent<iTween> ();
		tween.path = (Vector3[])args ["path"];
		tween.duration = Convert.ToSingle (args ["time"]);
		tween.onComplete = args ["onComplete"] as string;
		tween.onCompleteTarget = args ["onCompleteTarget"] as GameObject;
	}

	public static void Stop (GameObject target) {
		iTween tween;
		while ((tween = target.GetComponent<iTween> ()) != null) Destroy (tween);
	}

	// Moved in the physics part of the frame, so the scripts' Update sees where the ball is now.
	void FixedUpdate () {
		elapsed += Time.deltaTime;
		float percent = duration > 0 ? Math.Min (1, elapsed / duration) : 1;
		transform.position = PointOnPath (path, percent);
		if (percent < 1) return;
		Destroy (this);
		if (onComplete != null) onCompleteTarget.SendMessage (onComplete);
	}

	/// <summary>Catmull-Rom through the points, the ends extended by mirroring their neighbours.</summary>
	public static Vector3 PointOnPath (Vector3[] path, float percent) {
		int n = path.Length;
		Vector3[] p = new Vector3[n + 2];
		Array.Copy (path, 0, p, 1, n);
		p [0] = 2 * path [0] - path [1];
		p [n + 1] = 2 * path [n - 1] - path [n - 2];
		int sections = n - 1;
		int i = Math.Clamp ((int)Math.Floor (percent * sections), 0, sections - 1);
		float u = percent * sections - i;
		Vector3 a = p [i], b = p [i + 1], c = p [i + 2], d = p [i + 3];
		return 0.5f * (2 * b + (c - a) * u + (2 * a - 5 * b + 4 * c - d) * (u * u) + (3 * b - 3 * c + d - a) * (u * u * u));
	}
}

// Stand-in for NGUI, the UI widget library: labels and sprites keep what they would draw, a button's
// OnClick message runs its onClick list. Written from the game's calls; draws nothing.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = string.Empty;
	public void UpdateNGUIText () { }
	public void SetDirty () { }
}

public class UISprite : MonoBehaviour {
	public string spriteName;
	public void SetDirty () { }
}

public class UIPanel : MonoBehaviour {
	public void Refresh () { }
}

public class UIButton : MonoBehaviour {
	public List<EventDelegate> onClick = new List<EventDelegate> ();
	void OnClick () {
		foreach (EventDelegate d in onClick.ToArray ()) d.Execute ();
	}
}

public class EventDelegate {
	public delegate void Callback ();
	Callback callback;
	public EventDelegate (Callback call) { callback = call; }
	public void Execute () { callback (); }
}

public static class NGUITools {
	/// <summary>A copy of the prefab under the parent.</summary>
	public static GameObject AddChild (GameObject parent, GameObject prefab) {
		GameObject child = Object.Instantiate (prefab);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		return child;
	}
}

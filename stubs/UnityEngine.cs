// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game calls, plain.
// It keeps the scene's objects, calls their scripts as Unity does (Awake, OnEnable, Start, Update,
// coroutines, LateUpdate, messages by name), moves rigid bodies, sends trigger and collision entries,
// casts rays against box colliders and loads the levels that the host registers. Rendering, audio and
// the device only log. Not Unity's code: written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3 (float x, float y) : this (x, y, 0) { }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public void Normalize () { this = normalized; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator * (float f, Vector3 a) { return a * f; }
		public static Vector3 operator / (Vector3 a, float f) { return new Vector3 (a.x / f, a.y / f, a.z / f); }
		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion {
		/// <summary>
		/// identity here is the default, all-zero quaternion, unlike Unity, whose identity has w =
		/// 1.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs (f); }
		public static int Clamp (int value, int min, int max) { return Math.Clamp (value, min, max); }
	}

	public static class Random {
		static System.Random rng = new System.Random ();
		public static void InitState (int seed) { rng = new System.Random (seed); }
		public static float Range (float min, float max) { return min + (float)(rng.Next () / (double)(int.MaxValue - 1)) * (max - min); }
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
		public static Vector2 insideUnitCircle {
			get {
				while (true) {
					Vector2 v = new Vector2 (Range (-1f, 1f), Range (-1f, 1f));
					if (v.x * v.x + v.y * v.y <= 1) return v;
				}
			}
		}
	}

	public struct Keyframe {
		public float time, value;
		public Keyframe (float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve {
		public Keyframe[] keys;
		public AnimationCurve (params Keyframe[] keys) { this.keys = keys; }
		/// <summary>Linear between the keys; the end values hold outside them.</summary>
		public float Evaluate (float t) {
			// Unity evaluates a curve through each key's tangents, so plain keys give a smooth
			// curve there, where this stub draws straight segments.
			if (t <= keys [0].time) return keys [0].value;
			for (int i = 1; i < keys.Length; i++) {
				if (t <= keys [i].time) {
					Keyframe a = keys [i - 1], b = keys [i];
					return a.value + (b.value - a.value) * (t - a.time) / (b.time - a.time);
				}
			}
			return keys [keys.Length - 1].value;
		}
	}

	public class Object {
		public string name;
		internal bool destroyed;
		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object other && this == other; }
		public override int GetHashCode () { return base.GetHashCode (); }
		internal object MemberwiseCopy () { return MemberwiseClone (); }
		public static GameObject Instantiate (GameObject original) { return Scene.Copy (original); }
		public static T[] FindObjectsOfType<T> () where T : Component { return Scene.Active<T> ().ToArray (); }
		public static void DontDestroyOnLoad (Object target) { ((target as Component)?.gameObject ?? (GameObject)target).kept = true; }
		public static void Destroy (Component target) {
			// The component is removed and marked at once, while Unity destroys it only after the
			// current frame's updates.
			target.gameObject.components.Remove (target);
			target.destroyed = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, woke, kept;
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Scene.objects.Add (this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy && !Scene.building) Scene.Enable (this);
		}
		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (!Scene.building && woke && activeInHierarchy) {
				Scene.Call (c, "Awake");
				Scene.Call (c, "OnEnable");
			}
			return c;
		}
		public T GetComponent<T> () {
			foreach (Component c in components) if (c is T t) return t;
			return default (T);
		}
		public T GetComponentInChildren<T> () {
			// Inactive children are searched too, unlike Unity's GetComponentInChildren<T>(),
			// which by default returns only components on active objects.
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found != null) break;
				found = child.gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}
		public void SendMessage (string methodName, object value = null) {
			// An object with no matching method is passed over in silence, while Unity's
			// SendMessage logs an error by default when nothing receives it.
			foreach (Component c in components.ToArray ()) Scene.Call (c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T> (); }
	}

	public class MonoBehaviour : Component {
		/// <summary>Runs the routine up to its first yield now; the rest runs in later frames.</summary>
		public void StartCoroutine (IEnumerator routine) { Scene.Resume (new Scene.Routine { owner = this, body = routine }); }
	}

	public class Transform : Component {
		Vector3 local;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position {
			// World position is only the sum of the local offsets, so a parent's rotation and
			// scale are ignored, unlike Unity.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		/// <summary>Setting the parent keeps the world position, as Unity does.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}
	}

	/// <summary>A box of the given size around its transform's position.</summary>
	public class Collider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;
		internal bool Contains (Vector3 p) {
			Vector3 c = transform.position;
			return Math.Abs (p.x - c.x) <= size.x / 2 && Math.Abs (p.y - c.y) <= size.y / 2 && Math.Abs (p.z - c.z) <= size.z / 2;
		}
		/// <summary>The distance along the ray to the box, or -1 where it misses within maxDistance.</summary>
		internal float Cast (Vector3 origin, Vector3 dir, float maxDistance) {
			float near = 0, far = maxDistance;
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
			Vector3 c = transform.position;
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-7f) {
					if (o [i] < lo [i] || o [i] > hi [i]) return -1;
					continue;
				}
				float t1 = (lo [i] - o [i]) / d [i], t2 = (hi [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
				if (near > far) return -1;
			}
			return near;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic, useGravity = true;
		public Vector3 velocity, angularVelocity;
		public Quaternion rotation;
		internal HashSet<Collider> inside = new HashSet<Collider> ();
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct Ray {
		Vector3 dir;
		public Vector3 origin;
		public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			RaycastHit[] hits = RaycastAll (ray.origin, ray.direction, maxDistance);
			hitInfo = new RaycastHit ();
			foreach (RaycastHit h in hits) {
				if (hitInfo.collider == null || h.distance < hitInfo.distance) hitInfo = h;
			}
			return hits.Length > 0;
		}

		/// <summary>Every box the ray meets within maxDistance, leaving out a box that holds its origin.</summary>
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float maxDistance) {
			List<RaycastHit> hits = new List<RaycastHit> ();
			Vector3 dir = direction.normalized;
			if (dir.magnitude == 0) return hits.ToArray ();
			foreach (Collider c in Scene.Active<Collider> ()) {
				if (c.Contains (origin)) continue;
				float t = c.Cast (origin, dir, maxDistance);
				if (t >= 0) hits.Add (new RaycastHit { collider = c, distance = t });
			}
			return hits.ToArray ();
		}

		/// <summary>Moves each body by its velocity (and gravity), then tells both sides of each new box entry.</summary>
		internal static void Step (float dt) {
			foreach (Rigidbody body in Scene.Active<Rigidbody> ()) {
				if (!body.isKinematic) {
					if (body.useGravity) body.velocity += gravity * dt;
					body.transform.position += body.velocity * dt;
				}
				Collider own = body.GetComponent<Collider> ();
				foreach (Collider box in Scene.Active<Collider> ()) {
					if (box.gameObject == body.gameObject) continue;
					if (!box.Contains (body.transform.position)) {
						// Leaving a box only clears it from the set, so no OnTriggerExit or
						// OnCollisionExit is sent, unlike Unity.
						body.inside.Remove (box);
					} else if (body.inside.Add (box)) {
						// An entry is found by testing the body's position point, not its
						// collider's volume, and a body without its own collider still sets it
						// off, passing null as its collider.
						if (box.isTrigger) {
							box.gameObject.SendMessage ("OnTriggerEnter", own);
							body.gameObject.SendMessage ("OnTriggerEnter", box);
						} else {
							// A solid box only reports the entry: the body keeps its velocity and
							// passes through, while Unity would resolve the contact.
							box.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = body.gameObject });
							body.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = box.gameObject });
						}
					}
				}
			}
		}
	}

	public static class Application {
		public static int loadedLevel;
		static Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		static Dictionary<string, int> levelNames = new Dictionary<string, int> ();
		static List<KeyValuePair<int, bool>> pending = new List<KeyValuePair<int, bool>> ();

		public static void LoadLevel (int index) { pending.Add (new KeyValuePair<int, bool> (index, false)); }
		public static void LoadLevel (string name) { LoadLevel (levelNames [name]); }
		public static void LoadLevelAdditive (int index) { pending.Add (new KeyValuePair<int, bool> (index, true)); }
		/// <summary>
		/// Only logs; Unity closes the running player.
		/// </summary>
		public static void Quit () { Debug.Log ("Application.Quit"); }

		/// <summary>The host's part: the builder that makes a level's objects (not Unity API).</summary>
		public static void RegisterLevel (int index, string name, Action builder) {
			builders [index] = builder;
			levelNames [name] = index;
		}

		/// <summary>The host's part: drops every object, stored preference and pending load, as a fresh install would start (not Unity API).</summary>
		public static void Reset () {
			foreach (GameObject o in Scene.objects.ToArray ()) Scene.Destroy (o);
			Scene.routines.Clear ();
			pending.Clear ();
			PlayerPrefs.values.Clear ();
			Time.time = 0;
			Time.timeScale = 1;
			Input.mouseHeld = false;
			Input.EndFrame ();
		}

		/// <summary>The host's part: one frame, then the loads that it asked for (not Unity API).</summary>
		public static void RunFrame () {
			Time.deltaTime = Time.step * Time.timeScale;
			List<Component> live = Scene.Active<Component> ();
			foreach (Component c in live) {
				if (!c.started && Scene.Alive (c)) {
					c.started = true;
					Scene.Call (c, "Start");
				}
			}
			// FixedUpdate runs exactly once per frame, even when timeScale is 0, while Unity runs
			// it zero or more times per frame and not at all while time is stopped.
			foreach (Component c in live) if (c.started && Scene.Alive (c)) Scene.Call (c, "FixedUpdate");
			Physics.Step (Time.deltaTime);
			foreach (Component c in live) if (c.started && Scene.Alive (c)) Scene.Call (c, "Update");
			foreach (Scene.Routine r in Scene.routines.ToArray ()) {
				Scene.routines.Remove (r);
				if (Scene.Alive (r.owner) && Time.time < r.wakeAt) Scene.routines.Add (r);
				else if (Scene.Alive (r.owner)) Scene.Resume (r);
			}
			foreach (Component c in live) if (c.started && Scene.Alive (c)) Scene.Call (c, "LateUpdate");
			Time.time += Time.deltaTime;
			Input.EndFrame ();
			KeyValuePair<int, bool>[] loads = pending.ToArray ();
			pending.Clear ();
			foreach (KeyValuePair<int, bool> load in loads) {
				if (!load.Value) {
					foreach (GameObject o in Scene.objects.ToArray ()) if (!Scene.Root (o).kept) Scene.Destroy (o);
					loadedLevel = load.Key;
				}
				Scene.building = true;
				builders [load.Key] ();
				Scene.building = false;
				foreach (GameObject o in Scene.objects.ToArray ()) if (!o.woke && o.activeInHierarchy) Scene.Enable (o);
			}
		}
	}

	/// <summary>The objects of the loaded scenes and the calls that Unity makes on them.</summary>
	internal static class Scene {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wakeAt;
		}
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static bool building;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		internal static bool Alive (Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }
		internal static GameObject Root (GameObject o) { return o.transform.parent == null ? o : Root (o.transform.parent.gameObject); }

		internal static List<T> Active<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (GameObject o in objects.ToArray ()) {
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components) if (c is T t) found.Add (t);
			}
			return found;
		}

		/// <summary>Calls the named method, whatever its visibility, with the value where it takes one.</summary>
		internal static void Call (Component c, string name, object value = null) {
			string key = c.GetType ().FullName + "." + name;
			if (!methods.TryGetValue (key, out MethodInfo m)) {
				for (Type t = c.GetType (); t != null && m == null; t = t.BaseType) {
					m = Array.Find (t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), x => x.Name == name && x.GetParameters ().Length <= 1);
				}
				methods [key] = m;
			}
			if (m == null) return;
			// As in Unity, a script's exception is logged and the frame goes on.
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}

		/// <summary>Wakes (the first time) and enables the object and its active children.</summary>
		internal static void Enable (GameObject o) {
			if (!o.activeInHierarchy) return;
			bool wake = !o.woke;
			o.woke = true;
			foreach (Component c in o.components.ToArray ()) {
				if (wake) Call (c, "Awake");
				Call (c, "OnEnable");
			}
			foreach (Transform child in o.transform.children.ToArray ()) Enable (child.gameObject);
		}

		internal static void Destroy (GameObject o) {
			foreach (Transform child in o.transform.children.ToArray ()) Destroy (child.gameObject);
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
			objects.Remove (o);
			routines.RemoveAll (r => r.owner.gameObject == null);
		}

		internal static void Resume (Routine r) {
			if (!r.body.MoveNext ()) return;
			r.wakeAt = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			routines.Add (r);
		}

		/// <summary>Copies the object with its components and children; references inside it point into the copy, and lists are its own.</summary>
		internal static GameObject Copy (GameObject original) {
			Dictionary<object, object> map = new Dictionary<object, object> ();
			List<object> copies = new List<object> ();
			Clone (original, map, copies);
			foreach (object copy in copies) {
				for (Type t = copy.GetType (); t != null; t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (copy);
						if (v is Object && map.TryGetValue (v, out object mapped)) {
							f.SetValue (copy, mapped);
						} else if (v is IList list && !(v is Array)) {
							IList own = (IList)Activator.CreateInstance (v.GetType ());
							foreach (object item in list) own.Add (item != null && map.ContainsKey (item) ? map [item] : item);
							f.SetValue (copy, own);
						}
					}
				}
			}
			GameObject root = (GameObject)map [original];
			root.name += "(Clone)";
			root.transform.parent = null;
			root.transform.localPosition = original.transform.position;
			if (!building) Enable (root);
			return root;
		}

		static void Clone (GameObject o, Dictionary<object, object> map, List<object> copies) {
			GameObject copy = (GameObject)o.MemberwiseCopy ();
			copy.woke = false;
			copy.kept = false;
			map [o] = copy;
			copies.Add (copy);
			objects.Add (copy);
			foreach (Component c in o.components) {
				Component cc = (Component)c.MemberwiseCopy ();
				cc.started = false;
				map [c] = cc;
				copies.Add (cc);
			}
			foreach (Transform child in o.transform.children) Clone (child.gameObject, map, copies);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Only whole numbers are kept, and only in memory, while Unity also stores floats and
		/// strings and keeps them on the device between runs.
		/// </summary>
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue (key, out int v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
	}

	public enum KeyCode { Escape }

	/// <summary>The host sets the touch (mouseHeld, mousePosition) and the keys down for the next frame.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static bool wasHeld;
		/// <summary>
		/// The button number is ignored, so every button reads as the one touch, unlike Unity.
		/// </summary>
		public static bool GetMouseButton (int button) { return mouseHeld; }
		public static bool GetMouseButtonDown (int button) { return mouseHeld && !wasHeld; }
		public static bool GetMouseButtonUp (int button) { return !mouseHeld && wasHeld; }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
		internal static void EndFrame () {
			wasHeld = mouseHeld;
			keysDown.Clear ();
		}
	}

	public static class Screen {
		/// <summary>
		/// A fixed size, unlike Unity, which reports the real display.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts exactly 1/60 s of game time before scaling, while Unity's frame time
		/// varies.
		/// </summary>
		internal const float step = 1 / 60f;
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Handheld {
		public static void Vibrate () { Debug.Log ("[device] vibrate"); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class TrailRenderer : Component { }

	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;
	}

	public class Animation : Component {
		public void Play () { Debug.Log ("[animation] " + gameObject.name + " plays"); }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, isPlaying;
		public void Play () {
			// isPlaying is never set back to false, while in Unity it turns false once the clip
			// ends.
			isPlaying = true;
			Debug.Log ("[audio] " + clip.name + (loop ? " loops" : " plays"));
		}
		public void PlayOneShot (AudioClip sound) { Debug.Log ("[audio] " + sound.name + " plays once"); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}

// Stand-ins for the ad and analytics SDKs (AdSdk, Neocortex, Pokkt video ads, Flurry analytics): they
// log what they are asked and show nothing. A video is available once for each caching.
using UnityEngine;

public static class AdSdk {
	public static void setLocationQuantity (int quantity) { Debug.Log ("[ads] setLocationQuantity " + quantity); }
	public static void activityStart () { Debug.Log ("[ads] activityStart"); }
	public static void setTimeChestAnimation (bool on) { Debug.Log ("[ads] setTimeChestAnimation " + on); }
	public static void activityStop () { Debug.Log ("[ads] activityStop"); }
}

public class FlurryAgent {
	public static FlurryAgent Instance = new FlurryAgent ();
	public void logEvent (string eventName) { Debug.Log ("[analytics] " + eventName); }
}

public class VideoOperations {
	public static VideoOperations _videoOperation = new VideoOperations ();
	public void StartCaching () {
		Debug.Log ("[ads] video cached");
		Pokkt.PokktManager.GetInstance ().videoCached = true;
	}
}

namespace NeocortexData {
	public static class Neocortex {
		public enum AdPlacement { AdPlacementBottom }
		public static void onCustomEventG (string eventName, AdPlacement placement) { Debug.Log ("[ads] " + eventName + " " + placement); }
		public static void onGameoverG (AdPlacement placement) { Debug.Log ("[ads] game-over ad " + placement); }
	}
}

namespace Pokkt {
	public class PokktManager {
		static PokktManager instance = new PokktManager ();
		internal bool videoCached;
		public static PokktManager GetInstance () { return instance; }
		public bool IsVideoAvailable () { return videoCached; }
		public void GetVideo () {
			videoCached = false;
			Debug.Log ("[ads] video shown");
		}
	}
}

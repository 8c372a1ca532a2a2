using UnityEngine;

/// <summary>
/// The player's stored settings: vibration (on by default), swipe or touch control (touch by
/// default) and how often the tutorial was shown.
/// </summary>
public class Prefences {
		public static Prefences p = new Prefences ();

		public bool IsVibrationActive() {
				return PlayerPrefs.GetInt ("Vibration", 1) == 1;
		}

		public void setVibration(bool state) {
				PlayerPrefs.SetInt ("Vibration", state ? 1 : 0);
		}

		public bool IsSwipeActive() {
				return PlayerPrefs.GetInt ("Swipe", 0) == 1;
		}

		public void setSwipe(bool state) {
				PlayerPrefs.SetInt ("Swipe", state ? 1 : 0);
		}

		public int getTutorialCount() {
				return PlayerPrefs.GetInt ("TutorialCount");
		}

		public void setTutorialCount(int count) {
				PlayerPrefs.SetInt ("TutorialCount", count);
		}
}

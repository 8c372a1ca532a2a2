/*
 * Keeps the game's hit and miss sound clips and, through the static instance that Awake sets,
 * plays a given clip once on this object's AudioSource.
 */
using UnityEngine;

public class SfxPlayer : MonoBehaviour {
		public static SfxPlayer sfxPlayer;
		public AudioClip Missed;
		public AudioClip BatHit;
		public AudioClip BodyHit;
		public AudioClip PowerFulMagnitudeHitCouldBeSixOrFour;

		void Awake() {
				sfxPlayer = this;
		}

		public void playSound(AudioClip clip) {
				GetComponent<AudioSource> ().PlayOneShot (clip);
		}
}

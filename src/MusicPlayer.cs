using UnityEngine;

public class MusicPlayer : MonoBehaviour {
		public static MusicPlayer mp;
		public AudioClip MenuBg;
		private AudioSource source;

		void Awake() {
				mp = this;
				source = GetComponent<AudioSource> ();
		}

		/// <summary>
		/// Loops the clip, unless it is already playing, so the music goes on across screens.
		/// </summary>
		public void PlayOnlyOneInstance(AudioClip clip) {
				if (source.isPlaying && source.clip == clip) {
						return;
				}
				source.clip = clip;
				source.loop = true;
				source.Play ();
		}
}

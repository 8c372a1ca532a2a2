using UnityEngine;

public class BatsmanColliderBody : MonoBehaviour {
		public static BatsmanColliderBody bcb;
		// Set when the ball enters the batsman's body; cleared for each delivery.
		public bool isHit;

		void Awake() {
				bcb = this;
		}

		void OnTriggerEnter(Collider c) {
				isHit = true;
		}
}

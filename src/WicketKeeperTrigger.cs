/*
 * Makes the wicket keeper's transform reachable through the static instance that Awake sets.
 */
using UnityEngine;

public class WicketKeeperTrigger : MonoBehaviour {
		public static WicketKeeperTrigger wk;
		public Transform wicketKeeper;

		void Awake() {
				wk = this;
		}
}

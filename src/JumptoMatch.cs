/*
 * Resets a static jump-to-match flag at Start, then on click sets it and loads scene 2 additively,
 * keeping the current scene loaded.
 */
using UnityEngine;

public class JumptoMatch : MonoBehaviour
{

		public static bool jumpToMatch;

		void Start ()
		{

				jumpToMatch = false;
		}

		void OnClick ()
		{
				Debug.Log ("jump to match Clicked");
				jumpToMatch = true;
				Application.LoadLevelAdditive (2);
		}
}

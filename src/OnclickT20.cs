/*
 * Carries one static flag, PlayT20Match, held on the class, not instances.
 */
using UnityEngine;

public class OnclickT20 : MonoBehaviour {
	public static bool PlayT20Match;
}

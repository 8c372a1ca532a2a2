/*
 * Carries one static flag, PlayODIMatch, that any code can set or read.
 */
using UnityEngine;

public class OnClickOneDayInternational : MonoBehaviour {
	public static bool PlayODIMatch;
}

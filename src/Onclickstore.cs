/*
 * Carries one static flag, storeClick, held on the class, not instances.
 */
using UnityEngine;

public class Onclickstore : MonoBehaviour {
	public static bool storeClick;
}

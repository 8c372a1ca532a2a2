// Stand-in for the billing SDK: a payment starts and never completes here, so no purchase flag
// ("T20IAP", "OneDayIAP") is ever set by it.
using UnityEngine;

public class Demo {
	public static Demo _demo = new Demo ();
	public void StartPayT20 () { Debug.Log ("[billing] T20 payment started; not completed"); }
	public void StartPayODI () { Debug.Log ("[billing] ODI payment started; not completed"); }
	public void Exit () { Debug.Log ("[billing] exit"); }
}

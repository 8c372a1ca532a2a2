/*
 * Drives the match-type menu for quick, one-day and T20 matches. One-day and T20 first read a
 * PlayerPrefs purchase flag: 0 starts a payment through Demo, and any other value runs HandleODI
 * or HandleT20. The chosen handler sets MatchMakingData's mode, hides this menu, shows country
 * selection and records screen 3. The locked buttons only set the store-click flag. The return
 * button toggles a quit dialog, and quitGame ends the application.
 */
using System;
using UnityEngine;

public class ManageLockedItems : MonoBehaviour
{
	public static ManageLockedItems mli;
	public GameObject countrySelectionScreen;
	Boolean PlayT20Match;
	Boolean PlayQuickMatch;
	Boolean PlayODIMatch;
	public GameObject unlock_t20;
	public GameObject locked_t20;
	public GameObject unlock_odi;
	public GameObject locked_odi;
	public GameObject quitDialog;
	 bool dialogVisible;
	
	void Awake ()
	{
		mli = this;
	}
	void Start ()
	{
		// Hides both locked variants and shows both unlocked buttons, so all three match types are
		// reachable from this menu.
		locked_odi.SetActive (false);
		locked_t20.SetActive (false);
		unlock_t20.SetActive (true);
		unlock_odi.SetActive (true);
		MusicPlayer.mp.PlayOnlyOneInstance (MusicPlayer.mp.MenuBg);
		AdSdk.setLocationQuantity(2);
		AdSdk.activityStart();
		AdSdk.setTimeChestAnimation(true);
		// Restarts the menu music, the ad SDK activity and the StopMore counter each time this
		// menu starts.
		StopMore.i = 0;
	}

	public void onClickOneDayInternationalLocked()
		{
			Debug.Log ("One Day International LOCKED Clicked");
			Onclickstore.storeClick=true;
		}


		public void onclickT20Locked()
		{
			Debug.Log ("T20 LOCKED Clicked");
			Onclickstore.storeClick=true;

		}
		public void onClickOneDayInternational(){
			// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the payment
			// path.
			if (PlayerPrefs.GetInt ("OneDayIAP") == 0) {
				Debug.Log("pay start");
				Demo._demo.StartPayODI();		} 

			else {
				HandleODI();
				AdSdk.activityStop();
		} 
	
		}
	
		/// <summary>
		/// Public, so it can be called from outside as well as after the purchase check; it assumes
		/// countrySelectionScreen is assigned.
		/// </summary>
		public void HandleODI()
		{
			Debug.Log ("One Day International Clicked");
			OnClickOneDayInternational.PlayODIMatch = true;
			PlayODIMatch = true;
			MatchMakingData.mmd.mode = AllModeData.oneDay;
			OnClickOneDayInternational.PlayODIMatch = false;
			gameObject.SetActive (false);
			countrySelectionScreen.SetActive (true);
			ReturnButtonHandeller.rbh.CurrentScreen = 3;
 			NeocortexData.Neocortex.onCustomEventG("OnCustomTeamSelection", NeocortexData.Neocortex.AdPlacement.AdPlacementBottom);
		}

	

		/// <summary>
		/// Quick match skips the purchase check and the ad stop, and goes straight to country
		/// selection.
		/// </summary>
		public void onClickQuickMatch()
		{
			Debug.Log ("Quick Clicked");
			MatchMakingData.mmd.mode = AllModeData.quickPlay;
			gameObject.SetActive (false );
			countrySelectionScreen.SetActive (true);
			ReturnButtonHandeller.rbh.CurrentScreen = 3;
 			NeocortexData.Neocortex.onCustomEventG("OnCustomTeamSelection", NeocortexData.Neocortex.AdPlacement.AdPlacementBottom);
		}

		public void onclickT20()
		{
 			// Same check as one-day, but it stops the ad activity before handling the match rather
 			// than after.
 			if (PlayerPrefs.GetInt ("T20IAP") == 0) {
		Debug.Log("pay start");
				Demo._demo.StartPayT20();
			} else {	
			AdSdk.activityStop();

				HandleT20();
			} 
		}
		public void HandleT20()
		{
			Debug.Log ("T20 Clicked");
			OnclickT20.PlayT20Match = true;
			PlayT20Match = true;
			MatchMakingData.mmd.mode = AllModeData.t20;
			OnclickT20.PlayT20Match = false;
			gameObject.SetActive (false);
			countrySelectionScreen.SetActive (true);
			ReturnButtonHandeller.rbh.CurrentScreen = 3;
 			NeocortexData.Neocortex.onCustomEventG("OnCustomTeamSelection", NeocortexData.Neocortex.AdPlacement.AdPlacementBottom);
		}

		/// <summary>
		/// Each press flips the dialog; closing it logs "No", while opening it logs nothing.
		/// </summary>
		public void onReturnButtonPressed ()
		{
			dialogVisible = !dialogVisible;
			quitDialog.SetActive (dialogVisible);
			if (!dialogVisible)
			{
				FlurryAgent.Instance.logEvent ("OnExitDialog: No"); 
			}
		}


		public void quitGame ()
		{
			FlurryAgent.Instance.logEvent ("OnExitDialog: Yes"); 
			// Application.Quit does nothing in the editor, so there Demo's Exit still runs after
			// it.
			Application.Quit ();
			Demo._demo.Exit ();
		}

}

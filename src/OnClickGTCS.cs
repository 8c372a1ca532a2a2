/*
 * Resets a static stadium-selection flag at Start. A click copies the teams at CountrySelection's
 * current indices into MatchMakingData and sets that flag.
 */
using UnityEngine;

public class OnClickGTCS : MonoBehaviour {

	public static bool openstadiumSelection;
	public GameObject rootToInActivate;

			// Use this for initialization
			void Start () {
					openstadiumSelection =false;
	
	 }
	
			// Update is called once per frame
			void Update () {
	 
			}

			void OnClick ()
			{
					Debug.Log ("GO TO COUNTRY SELECTION Clicked"); 

				// Reads the static indices rather than a CountrySelection instance, so it uses
				// whatever was last selected.
				MatchMakingData.mmd.yourTeam = AllTeamData.atd.allTeams [CountrySelection.yourTeamIndex];
				MatchMakingData.mmd.opponentTeam = AllTeamData.atd.allTeams [CountrySelection.opponentTeamIndex];
				openstadiumSelection = true;
	
				

			}
}

/*
 * Builds, in Awake, a fixed table of teams, each with an eleven-player list and five artwork
 * entries picked by the team's position, and publishes it through the static atd reference. Other
 * code reaches the table through atd and looks teams up by name with getTeam. Those lookups only
 * work once this component's Awake has run.
 */
using UnityEngine;

public class AllTeamData : MonoBehaviour {
		/// <summary>
		/// Points at the last instance whose Awake ran and stays null until then, so static callers
		/// depend on this component waking first.
		/// </summary>
		public static AllTeamData atd;
		/// <summary>
		/// Filled only by Initilise, in the same order as the artwork indexes used there.
		/// </summary>
		public Team[] allTeams;
		/// <summary>
		/// Each of the five artwork arrays is read at indexes 0 to 8 in Initilise, so every one
		/// must have at least nine entries assigned in the Inspector, or Awake throws before the
		/// table exists.
		/// </summary>
		public Texture2D[] teamFlags;
		public Texture2D[] teamFlags1;
		public Texture2D[] scoreTeamFlags;
		public Texture[] batsman;
		public Texture[] bowler;
		/// <summary>
		/// Set to 4 by Initilise and independent of allTeams.Length, which is 9.
		/// </summary>
		public int noOfTeams;

		/// <summary>
		/// Assigns the static reference before building the table, so code that runs after this
		/// Awake can call getTeam through atd.
		/// </summary>
		public void Awake() {
				atd = this;
				Initilise ();
		}
		public void Start () {
		}
		/// <summary>
		/// Rebuilds the table from scratch on each call and replaces any earlier array; artwork is
		/// read from the arrays at the moment of the call.
		/// </summary>
		public void Initilise() {
		

				noOfTeams = 4;
				// Each Team gets a short code, a display name, eleven players and the artwork at
				// its own index, from index 0 for the first entry to index 8 for the last.
				allTeams = new Team[]{
						new Team ("IND", "India",
								new Player[] {
										new Player ("S Dhawan"), 
										new Player ("Rohit Sharma"),
										new Player ("Virat Kohli"),
										new Player ("Ajinkya Rahane"),
										new Player ("Suresh Raina"),
										new Player ("MS Dhoni"),
										new Player ("Ravindra Jadeja"),
										new Player ("R Ashwin"),
										new Player ("Mohammed Shami"),
										new Player ("Bhuvneshwar Kumar"),
										new Player ("Mohit Sharma")
								},teamFlags[0],teamFlags1[0],scoreTeamFlags[0],batsman[0],bowler[0]),
			 			new Team("AUS","Australia",new Player[]{
										new Player ("A Finch"), 
										new Player ("D Warner"),
										new Player ("S Smith"),
										new Player ("M Clarke"),
										new Player ("G Maxell"),
										new Player ("Shane Watson"),
										new Player ("James Faulkner"),
										new Player ("Brad Haddin "),
					 					new Player ("Mitchell Johnson"),
										new Player ("Mitchell Starc"),
					 					new Player ("Josh Hazlewood")
								},teamFlags[1],teamFlags1[1],scoreTeamFlags[1],batsman[1],bowler[1]),
				 new Team("PAK","Pakistan",new Player[]{
										new Player ("Ahmed Shehzad"), 
										new Player ("Younis Khan"),
										new Player ("Haris Sohail"),
										new Player ("Misbah-ul-Haq"),
										new Player ("Sohaib Maqsood"),
										new Player ("Umar Akmal"),
										new Player ("Shahid Afridi"),
					 					new Player ("Wahab Riaz"),
					 					new Player ("Yasir Shah"),
										new Player ("Sohail Khan"),
					 					new Player ("Mohammad Irfan")
								},teamFlags[2],teamFlags1[2],scoreTeamFlags[2],batsman[2],bowler[2]),
				 new Team("ENG","England",new Player[]{
										new Player ("Moeen Ali"), 
										new Player ("Ian Bell"),
										new Player ("Gary Ballance"),
										new Player ("Joe Root"),
										new Player ("Eoin Morgan"),
										new Player ("James Taylor"),
										new Player ("Jos Buttler"),
					 					new Player ("Chris Woakes"),
					 					new Player ("Stuart Broad"),
										new Player ("Steven Finn"),
					 					new Player ("James Anderson")
								},teamFlags[3],teamFlags1[3],scoreTeamFlags[3],batsman[3],bowler[3]),
				 new Team("BNG","Bangladesh",new Player[]{
										new Player ("Anamul Haque"), 
										new Player ("Tamim Iqbal"),
										new Player ("Mominul Haque"),
										new Player ("Mahmudullah"),
										new Player ("Shakib Al Hasan"),
										new Player ("Mushfiqur Rahim"),
										new Player ("Soumya Sarkar"),
					 					new Player ("Mashrafe Mortaza"),
					 					new Player ("Sabbir Rahman"),
										new Player ("Rubel Hossain"),
					 					new Player ("Taskin Ahmed")
								},teamFlags[4],teamFlags1[4],scoreTeamFlags[4],batsman[4],bowler[4]),
				 new Team("SAF","South Africa",new Player[]{
										new Player ("Quinton de Kock"), 
										new Player ("Hashim Amla"),
										new Player ("Faf du Plessis"),
										new Player ("AB de Villiers"),
										new Player ("David Miller"),
										new Player ("Jean-Paul Duminy"),
										new Player ("Farhaan Behardien"),
										new Player ("Vernon Philander"),
					 					new Player ("Dale Steyn"),
										new Player ("Morne Morkel"),
										new Player ("Imran Tahir")
								},teamFlags[5],teamFlags1[5],scoreTeamFlags[5],batsman[5],bowler[5]),
				 new Team("WI","West Indies",new Player[]{
										new Player ("Dwayne Smith"), 
										new Player ("Chris Gayle"),
										new Player ("Marlon Samuels"),
										new Player ("Jonathan Carter"),
										new Player ("Denesh Ramdin"),
										new Player ("Lendl Simmons"),
										new Player ("Darren Sammy"),
										new Player ("Andre Russell"),
					 					new Player ("Jason Holder"),
										new Player ("Jerome Taylor"),
										new Player ("Nikita Miller")
								}	,teamFlags[6],teamFlags1[6],scoreTeamFlags[6],batsman[6],bowler[6]),
				 new Team("SL","Sri Lanka",new Player[]{
										new Player ("Lahiru Thirimanne"), 
										new Player ("Tillakaratne Dilshan"),
										new Player ("Kumar Sangakkara"),
										new Player ("Mahela Jayawardene"),
										new Player ("Angelo Mathews"),
										new Player ("Kushal Janith Perera"),
										new Player ("Thisara Perera"),
										new Player ("Seekkuge Prasanna"),
					 					new Player ("Nuwan Kulasekara"),
										new Player ("Lasith Malinga"),
										new Player ("Dushmantha Chameera")
								},teamFlags[7],teamFlags1[7],scoreTeamFlags[7],batsman[7],bowler[7]),
				 new Team("NZ","New Zealand",new Player[]{
										new Player ("Martin Guptill"), 
										new Player ("Brendon McCullum"),
										new Player ("Kane Williamson"),
										new Player ("Ross Taylor"),
										new Player ("Grant Elliott"),
										new Player ("Corey Anderson"),
					 					new Player ("Luke Ronchi"),
					 					new Player ("Daniel Vettori"),
					 					new Player ("Nathan McCullum"),
										new Player ("Tim Southee"),
										new Player ("Trent Boult")
								},teamFlags[8],teamFlags1[8],scoreTeamFlags[8],batsman[8],bowler[8])
			};
		
		}

		/// <summary>
		/// Linear scan that returns the first team whose name equals the argument by case-sensitive
		/// ordinal comparison; with duplicate names the earlier entry wins.
		/// </summary>
		public Team getTeam(string name) {
				foreach (Team t in allTeams) {
						if(t.name == name) {
								return t;
						}
				}
				// No match, or an empty table, gives null, so callers must check the result before
				// using it.
				return null;
		}
}

/// <summary>
/// Serializable so Unity can show it in the Inspector, but its only field is private without
/// SerializeField, so Unity serializes nothing inside it.
/// </summary>
[System.Serializable]
public class TeamTextureInfo
{
		private Texture2D info;
}

using UnityEngine;

/// <summary>
/// One player of a team's roster. battingStatus is empty until the player comes in to bat, "not out"
/// while batting, and the OUT_TYPE name once out.
/// </summary>
public class Player {
		public string name;
		public string battingStatus = string.Empty;
		public int runsScored;

		public Player(string name) {
				this.name = name;
		}
}

/*
 * A plain holder for one team's data: the constructor copies each argument into the field of the
 * same name without checks, and since arrays are reference types, players refers to the caller's
 * array, so later changes to that array show through here.
 */
using UnityEngine;

/// <summary>
/// A preset team: its names, its eleven players and its art.
/// </summary>
public class Team {
		public string shortName;
		public string name;
		public Player[] players;
		public Texture2D flagYour;
		public Texture2D flagOpp;
		public Texture2D scoreFlag;
		public Texture batsmanTexture;
		public Texture bowlerTexture;

		public Team(string shortName, string name, Player[] players, Texture2D flagYour, Texture2D flagOpp, Texture2D scoreFlag, Texture batsmanTexture, Texture bowlerTexture) {
				this.shortName = shortName;
				this.name = name;
				this.players = players;
				this.flagYour = flagYour;
				this.flagOpp = flagOpp;
				this.scoreFlag = scoreFlag;
				this.batsmanTexture = batsmanTexture;
				this.bowlerTexture = bowlerTexture;
		}
}

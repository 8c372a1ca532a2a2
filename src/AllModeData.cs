/*
 * The modes' allowed overs: quick play 1, 2 or 5; T20 20; one-day 50.
 */
using UnityEngine;

public class AllModeData {
		public static Mode quickPlay = new Mode (new int[] { 1, 2, 5 });
		public static Mode t20 = new Mode (new int[] { 20 });
		public static Mode oneDay = new Mode (new int[] { 50 });
}

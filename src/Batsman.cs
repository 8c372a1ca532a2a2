using UnityEngine;

public class Batsman : MonoBehaviour {

		// Update is called once per frame
		void Update () {
		}
		
		/// <summary>
		/// Moves the batsman straight to the given point, with no smoothing.
		/// </summary>
		public void setBatsmanPosBasedOnBatPosition(Vector3 position)
		{
				transform.position = position;
		}
}

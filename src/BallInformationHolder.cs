/*
 * Tracks the ball each frame and carries the current delivery's BallChar. A short ray cast along
 * the ball's last movement reports wicket hits. Ground collisions after a bat strike set
 * hasBounced. A longer cast predicts whether the ball would go on to reach the wicket.
 */
using UnityEngine;

public class BallInformationHolder : MonoBehaviour {

		public static BallInformationHolder ballInfo;


		private Vector3 lastPosition ;
		
		private Ray r = new Ray();
		private RaycastHit rInfo = new RaycastHit();
		
		public BallChar ballchar;

		private TrailRenderer t;

		public Transform myTransform;
		public Vector3 direction;
		void Awake()
		{
				myTransform = transform;
				t = GetComponent<TrailRenderer>();
				lastPosition = transform.position;
				ballInfo = this;
		}
		
		void Update()
		{ 
			
				// Direction is this frame's movement since LateUpdate stored lastPosition; the ray
				// starts slightly ahead of the ball and reaches 0.5 units.
				r.direction = transform.position - lastPosition ;	
				direction = r.direction;
				r.origin = transform.position + r.direction*0.1f;
				
				if (Physics.Raycast (r, out rInfo,0.5f)) { 

					if (rInfo.collider.tag == "wicket")
					{
							Wicket.wicket.wicketIsHit(r.origin,r.direction);
					}
				}
		}
		void OnCollisionEnter(Collision c)
		{
				Debug.Log ("NAME:::::::::::::::::::::::::::::::::::::::::::" + c.gameObject.name);
				// Only bounces after the ball is struck count, so a pitch bounce before batting
				// never turns a six into a four.
				if ((GameStateManager.gsm.CurrentState == STATES.BALL_HITTED_TRAVELLING)  &&  (c.gameObject.tag == "ground")) {
			
						ballchar.hasBounced = true;
						Debug.Log ("Ball__HAS_BOUNCED");

				}
	
				
		}
		
		void LateUpdate()
		{
				lastPosition = transform.position;
		}


		public bool checkIfWicketWillHitOnCurrentPath()
		{
				// Casts 4 units along the last movement direction and returns true if any hit is
				// tagged wicket; it returns false when nothing is hit.
				RaycastHit[] rHits = Physics.RaycastAll (transform.position, direction, 4.0f);
				if (rHits.Length > 0) {
						foreach (RaycastHit rh in rHits) {
								if (rh.collider.tag == "wicket") {
										Debug.Log(":>>>>>>>>> LBW HIT DETECTED ::"+rh.collider.tag);
										return true;
								}

								Debug.Log(rh.collider.tag+"<<<");
						}
			
				}
			return false;

		}

		/// <summary>
		/// Clears all motion so the ball can be repositioned; gravity stays off until batting code
		/// turns it on.
		/// </summary>
		public void resetRigidBall()
		{
				GetComponent<Rigidbody> ().isKinematic = false;
				GetComponent<Rigidbody> ().useGravity = false;
				GetComponent<Rigidbody> ().velocity = Vector3.zero;
				GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				
				GetComponent<Rigidbody> ().rotation = Quaternion.identity;
		}
}

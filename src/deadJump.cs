/*
 * On start, pushes the attached Rigidbody2D upward along its own axis by upForce, then deactivates
 * the object three seconds later.
 */
using UnityEngine;

public class deadJump : MonoBehaviour {
		public float upForce = 150;

		private bool done;
		private Rigidbody2D rb;

		void Start () {
				rb = gameObject.GetComponent<Rigidbody2D>();
				if(!done){
						done = false;
						rb.AddRelativeForce(Vector3.up * upForce);
						Invoke ("Off", 3);
				}
		}
		
		void Off () {
				gameObject.SetActive (false);
		}
}

/*
 * A ground sensor. Entering a Ground-tagged trigger sends notGrounded to its parents, once, until
 * any trigger exit clears grounded.
 */
using UnityEngine;

public class lep_Grounder : MonoBehaviour {
	public GameObject player;
	public bool grounded;

	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "Ground" && grounded == false) {
			SendMessageUpwards("notGrounded");

			grounded = true;
		}
	}

	void OnTriggerExit2D (Collider2D col) {
		grounded = false;
	}

}

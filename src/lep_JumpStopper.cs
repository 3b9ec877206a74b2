/*
 * A sensor that sends cancelJumping to its parents whenever it enters a GroundBottom-tagged
 * trigger.
 */
using UnityEngine;

public class lep_JumpStopper : MonoBehaviour {
	public GameObject player;
	public bool grounded;

	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "GroundBottom") {		
			SendMessageUpwards("cancelJumping");
			grounded = true;
		}
	}
}

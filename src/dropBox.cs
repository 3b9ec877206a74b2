/*
 * When a Player-tagged collider first enters this trigger, waits fallIn seconds, then disables the
 * box's BoxCollider2D and makes rb dynamic so it falls.
 */
using UnityEngine;

public class dropBox : MonoBehaviour {
		public GameObject box;
		
		public Rigidbody2D rb;
		
		public float fallIn = 0.5f;
		
		private bool fallen;
		
		void OnTriggerEnter2D(Collider2D col) {
				if (col.gameObject.tag == "Player" && !fallen) {
						// Set before scheduling so repeated entries never queue another drop.
						fallen = true;
						Invoke("dropItNow", fallIn);
				}
		}
		
		public void dropItNow(){
				box.GetComponent<BoxCollider2D>().enabled = false;
				rb.isKinematic = false;
		}
		
}

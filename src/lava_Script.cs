/*
 * Kills the player on contact by sending beenHit, then moves it to the object tagged
 * PlayerPosition found at Start.
 */
using UnityEngine;

public class lava_Script : MonoBehaviour {

		public Transform playerPos;
		void Start () {
				playerPos = GameObject.FindGameObjectWithTag("PlayerPosition").transform;
		}
		void OnTriggerEnter2D(Collider2D col) {
				if (col.tag == "Player") { 
						col.SendMessage("beenHit");
						col.transform.position = playerPos.position;
				}
		}
}

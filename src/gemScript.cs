/*
 * Pickup that adds one to the static lep_inGameUI.gems count, plays its sound and hides itself
 * when the player touches it.
 */
using UnityEngine;

public class gemScript : MonoBehaviour {
		public AudioClip keySound;
		
		void Start () {
		}
		void OnTriggerEnter2D(Collider2D col) {
				if (col.tag == "Player") { 
						lep_inGameUI.gems ++;
						AudioSource.PlayClipAtPoint(keySound, transform.position);
						gameObject.SetActive(false);
				}
		}
}

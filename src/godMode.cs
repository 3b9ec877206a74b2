/*
 * Reusable invincibility pickup. On player contact it sends InvincibleIsOn and hides its sprite
 * and collider. When timer runs out it reappears and the timer resets to resetTime.
 */
using UnityEngine;

public class godMode : MonoBehaviour {
		public AudioClip PU_Sound;
		public bool tripped;
		public float timer = 5;
		public float resetTime = 5;
		
		public SpriteRenderer thisRend;
		
		void Update(){
				if(tripped){
						timer -= 1 * Time.deltaTime;
				}
				
				// Checked every frame, but timer only falls while tripped.
				if(timer <= 0){
						tripped = false; 
						timer = resetTime;
						thisRend.enabled = true;
						gameObject.GetComponent<Collider2D>().enabled = true;
				}
		}
		
		void OnTriggerEnter2D(Collider2D col) {
				if (col.tag == "Player"  && !tripped) { 
						print("Ghost Mode IS ON");
						tripped = true;
						col.SendMessage("InvincibleIsOn");
						AudioSource.PlayClipAtPoint(PU_Sound, transform.position);
						thisRend.enabled = false;
						gameObject.GetComponent<Collider2D>().enabled = false;
						
				}   
		}
}

/*
 * Enemy with a life counter. Each Attack takes one life and each RocketAttack takes four, and both
 * spawn a hit effect every time. At zero or below it drops a star, adds one to the persisted stars
 * count, plays a sound and deactivates itself.
 */
using UnityEngine;

public class fireEnemy : MonoBehaviour {
		
		/// <summary>
		/// Three Attack calls, or a single RocketAttack (3 - 4 = -1), finish it.
		/// </summary>
		public int life = 3;
		
		public GameObject enemySmash;
		public GameObject star;
		public bool dead;
		public AudioClip hitSound;
		public AudioClip starSound;
		
		public void Attack(){
				life --;
				GameObject enemyInstance = Instantiate(enemySmash, transform.position, transform.rotation);
				// Parent to Null
				enemyInstance.transform.parent = null;
				if(life <= 0){
						GameObject starInstance = Instantiate(star, transform.position, transform.rotation);
						// Parent to Null
						starInstance.transform.parent = null;
						
						// Read-modify-write of the stars key, so the total lasts across sessions.
						int temStars;
						temStars = PlayerPrefs.GetInt("stars");
						temStars++;
						PlayerPrefs.SetInt("stars",temStars);
						
						AudioSource.PlayClipAtPoint(starSound, transform.position);
						gameObject.SetActive(false);}
		}
		
		public void RocketAttack(){
				life -= 4;
				GameObject enemyInstance = Instantiate(enemySmash, transform.position, transform.rotation);
				// Parent to Null
				enemyInstance.transform.parent = null;
				if(life <= 0){
						GameObject starInstance = Instantiate(star, transform.position, transform.rotation);
						// Parent to Null
						starInstance.transform.parent = null;
						
						int temStars;
						temStars = PlayerPrefs.GetInt("stars");
						temStars++;
						PlayerPrefs.SetInt("stars",temStars);
						
						AudioSource.PlayClipAtPoint(starSound, transform.position);
						gameObject.SetActive(false);}
		}
}

/*
 * An enemy whose lifes counter drops by one on Attack and by four on RocketAttack. The object is
 * disabled once the counter runs out.
 */
using UnityEngine;

public class lep_Enemy2 : MonoBehaviour {
	public int lifes = 1;

	public bool dead = false;
	public GameObject enemySmash;

	public void  Attack () {
		// With lifes at 1 or less the hit is fatal, so a starting value of 3 takes three Attack
		// calls.
		if (lifes <= 1) {
			Instantiate (enemySmash, transform.position, transform.rotation);
			gameObject.SetActive (false);
		}
		else {
			lifes --;
		}
	}

	public void RocketAttack () {
		lifes -= 4;
		GameObject enemyInstance3 = Instantiate (enemySmash, transform.position, transform.rotation);
		enemyInstance3.transform.parent = null;
		
		if (lifes <= 0) {
			gameObject.SetActive (false);
		}
	}
}

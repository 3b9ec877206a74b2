/*
 * An enemy that loses one life per Attack call and spawns a smash effect and sound each time.
 * hasHit blocks further hits for half a second until UnHit clears it. When life reaches zero, a
 * second effect is spawned and the enemy is disabled.
 */
using UnityEngine;

public class lep_Enemy : MonoBehaviour {
	public int life = 1;

	public bool dead = false;
	public GameObject enemySmash;
	public bool hasHit;

	public AudioClip hitSound;
	public AudioClip starSound;

	public void  Attack () {
		if (hasHit == false) {
			GameObject enemyInstance1 = Instantiate (enemySmash, transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);

			enemyInstance1.transform.parent = null;
			hasHit = true;
			Invoke("UnHit", 0.5f);
			life --;

			// StopStill goes to this object and its parents. DontRequireReceiver lets it pass
			// silently when no parent handles it.
			SendMessageUpwards ("StopStill", SendMessageOptions.DontRequireReceiver);
			if (life <= 0) {
				GameObject enemyInstance2 = Instantiate (enemySmash, transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint(hitSound, transform.position);

				enemyInstance2.transform.parent = null;
				gameObject.SetActive (false);
			}
		}
	}

	void UnHit () {
		hasHit = false;
	}
}

/*
 * An enemy bullet that flies along its local x axis. It deactivates after offIn seconds or on
 * entering any trigger, and it sends beenHit to Player-tagged colliders.
 */
using UnityEngine;

public class platformerEnemyBullet : MonoBehaviour {

	public float speed = 2;
	public float offIn = 5;
	
	public AudioClip hitSound;

	void OnDisable () {
		CancelInvoke ();
	}
	
	void OnEnable () {
		Invoke ("turnOff", offIn);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector2.right * speed * Time.deltaTime, Space.Self);
	}
	
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "Player"){
			// This is sent without DontRequireReceiver, so a Player-tagged collider needs a
			// beenHit receiver.
			col.SendMessage ("beenHit");
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			CancelInvoke ();
		}
		gameObject.SetActive (false);
	}
	
	void turnOff () {
		gameObject.SetActive (false);
	}
}

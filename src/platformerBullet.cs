/*
 * A pooled player bullet. Enabling it schedules turnOff after offIn seconds and mirrors its scale
 * to the sign of dir. Update moves it, and touching any trigger deactivates it, after sending
 * Attack when that trigger is Enemy-tagged.
 */
using UnityEngine;

public class platformerBullet : MonoBehaviour {
	
	public float speed = 2;
	public float offIn = 5;
	public float dir;
	
	public AudioClip hitSound;

	public Transform player;

	void OnDisable () {
		CancelInvoke ();
	}
	
	void OnEnable () {
		Invoke ("turnOff", offIn);

		// Mathf.Sign returns 1 for 0, so a dir of 0 keeps the unmirrored scale.
		transform.localScale = new Vector3 (1*Mathf.Sign (dir), 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(transform.right * dir * speed * Time.deltaTime);
	}
	
	void OnTriggerStay2D (Collider2D col) {
		if (col.tag == "Enemy"){
			col.SendMessageUpwards ("Attack", SendMessageOptions.DontRequireReceiver);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			CancelInvoke ();
		}
		// Any contact deactivates the bullet, not only contact with enemies. OnDisable then
		// cancels the pending turnOff.
		gameObject.SetActive (false);
	}

	void turnOff () {
		gameObject.SetActive (false);
	}
}

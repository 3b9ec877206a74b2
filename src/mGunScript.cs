/*
 * A pooled burst gun. On the first enable it creates pooledAmount inactive bullet copies. A Fire
 * call with no burst running shoots three bullets 0.1 seconds apart and blocks new bursts for 0.4
 * seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class mGunScript : MonoBehaviour {
	public int pooledAmount = 10;
	public GameObject bullet;
	
	List<GameObject> bullets;
	public bool fireing;
	
	void OnEnable () {
		endFire ();
		// The pool survives being disabled and enabled, so it is built only once. endFire above
		// clears the lock left by a burst cut short by disabling.
		if (bullets != null) {
			return;
		}
		bullets = new List<GameObject> ();
		
		for (int i = 0; i < pooledAmount; i++) {
			GameObject obj = Instantiate(bullet);
			obj.SetActive(false);
			bullets.Add (obj);
		}
	}

	void Start () {
		// The first OnEnable has already built the pool by now. The gun then stays off until
		// something reactivates it.
		gameObject.SetActive (false);
	}

	public void Fire() {
		if (!fireing) {
			fireing = true;
			FireNow ();
			Invoke ("FireNow", 0.1f);
			Invoke ("FireNow", 0.2f);
			Invoke ("endFire", 0.4f);
		}
	}

	void endFire () {
		fireing = false;
	}

	public void FireNow () {
		// This takes the first inactive bullet. If all bullets are active, the shot is dropped.
		for (int i = 0; i < bullets.Count; i++) {
			if (!bullets[i].activeInHierarchy) {
				bullets[i].transform.position = transform.position;
				bullets[i].transform.rotation = transform.rotation;
				bullets[i].SetActive(true);
				break;
			}
		}
	}

	void OnDisable () {
		// This cancels pending FireNow and endFire calls. The next OnEnable clears fireing.
		CancelInvoke ();
	}
}

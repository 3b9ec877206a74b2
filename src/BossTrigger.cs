/*
 * Activates the boss and plays its optional sound the first time the player stands in this
 * trigger.
 */
using UnityEngine;

public class BossTrigger : MonoBehaviour {
public bool bossOn;
public GameObject boss;
public AudioClip bossApearSound;
	void OnTriggerStay2D(Collider2D col)
	{
		if(col.tag == "Player" && !bossOn)
		{
		bossOn = true;
		boss.SetActive(true);
		if (bossApearSound != null) AudioSource.PlayClipAtPoint(bossApearSound, transform.position);
		}
	}
}

/*
 * Flying boss that hits the player on contact and loses one life per Attack call. At zero life,
 * Update spawns the dead, drop and splat objects and deactivates it.
 */
using UnityEngine;

public class BossFlyer : MonoBehaviour {
	public GameObject deadFly;
	public GameObject splat;
	public GameObject dropObject;
	public int life = 10;
	
	
	void Update () 
	{
		if(life<=0)
		{
		life = 0;
		beaten();
		}
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if(col.tag == "Player")
		{
		col.SendMessage("beenHit");
		}
	}
	
	public void Attack()
	{
	life--;
	}
	void beaten()
	{
	Instantiate(deadFly, transform.position, transform.rotation);
	Instantiate(dropObject, transform.position, transform.rotation);
	Instantiate(splat, transform.position, transform.rotation);
	gameObject.SetActive(false);
	}
}

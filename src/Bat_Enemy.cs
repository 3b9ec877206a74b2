/*
 * Bat that hangs until the player comes within batStartDistance, then drops under gravity for 0.3
 * s and flies left at batSpeed. It dies after ten seconds or on bullet contact, turning on its
 * dead-fly object and deactivating three seconds later.
 */
using UnityEngine;

public class Bat_Enemy : MonoBehaviour {

public bool swooping;
public bool swoopingUp;
public bool swooped;
public bool dead;
public GameObject deadFly;
public GameObject normalBat;
public GameObject hangingBat;
public Transform player;
public float distance;
public float batSpeed = 5;
public float batStartDistance = 4;
	
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	void Update () 
	{

		if(!dead)
		{
			distance = Vector2.Distance(transform.position, player.position);
		// swooped stays true after the first swoop, so the drop happens once per bat.
		if(distance <= batStartDistance && !swooped)
		{
			swoop();
		}
			if(swooping)
		{
			GetComponent<Rigidbody2D>().gravityScale = 1;
		}
		}
		
	}
	void OnTriggerStay2D(Collider2D col)
	{
	if(col.tag == "Bullet")
	{
	Attack();
	}

	}
	void swoop()
	{
	swooping = true;
	swooped = true;
	hangingBat.SetActive(false);
	normalBat.SetActive(true);
	Invoke("CancelSwoop", 0.3f);
	}
	void CancelSwoop()
	{
	swooping = false;
	GetComponent<Rigidbody2D>().gravityScale = 0;
	GetComponent<Rigidbody2D>().velocity = new Vector2 (-batSpeed, 0);
	Invoke("Attack", 10);
	}	
	
	
	void Attack()
	{
	normalBat.SetActive(false);
	swooped = true;
	dead = true;
	swooping = false;
	deadFly.SetActive(true);
	GetComponent<Rigidbody2D>().velocity = new Vector2 (0, 0);
	GetComponent<Rigidbody2D>().gravityScale = 1;
	// Moves the corpse to layer 8 and lets it rotate while it falls.
	gameObject.layer = 8;
	GetComponent<Rigidbody2D>().fixedAngle = false;
	Invoke("gone", 3);
	}
	void gone()
	{
	gameObject.SetActive(false);
	}
}

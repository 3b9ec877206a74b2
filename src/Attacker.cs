/*
 * Handles trigger contacts for a player-attached collider. Landing on an enemy or spring zeroes
 * the player's velocity and pushes it upward, then blocks repeats for half a second. Shells get an
 * Attack message.
 */
using UnityEngine;

public class Attacker : MonoBehaviour {
	
public	GameObject player;
	public bool attacked;
	public float UpForce = 300;
	public float onSpringForce = 900;
	float normalUpForce;
	void Awake()
	{
		normalUpForce = UpForce;
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Enemy" && !attacked)
		{
			attacked = true;
			col.SendMessage("TopAttack", SendMessageOptions.DontRequireReceiver);
			player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			player.GetComponent<Rigidbody2D>().AddRelativeForce(Vector2.up * UpForce);
			Invoke("UnAttack", 0.5f);
		}
		if(col.tag == "Spring" && !attacked)
		{
			attacked = true;
			// Spring contact raises UpForce to onSpringForce (900 by default) until any trigger
			// exit restores the value saved in Awake.
			UpForce = onSpringForce;
			col.SendMessage("TopAttack", SendMessageOptions.DontRequireReceiver);
			player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			player.GetComponent<Rigidbody2D>().AddRelativeForce(Vector2.up * UpForce);
			Invoke("UnAttack", 0.5f);
		}
		if(col.tag == "Shell")
		{
			col.SendMessageUpwards("Attack", SendMessageOptions.DontRequireReceiver);
		}
	}
	void OnTriggerExit2D(Collider2D col)
	{
		UpForce = normalUpForce;
	}
	void UnAttack()
	{
		attacked = false;
	}
}

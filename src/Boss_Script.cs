/*
 * Boss that plays an Attack animation when the player is inside its trigger, then waits
 * attackTimer seconds before it can attack again. Attack and TopAttack each cost one life, spawn a
 * smash effect and sound, and ignore further hits for half a second. At zero life it spawns the
 * drop, sends StopStill upward and deactivates.
 */
using UnityEngine;

public class Boss_Script : MonoBehaviour {
	
	public Animator anim;

	public GameObject enemySmash;	
	public GameObject dropedObject;
	public bool cannotAttackFromTop;
public AudioClip hitSound;
bool attacked;
	bool dead;
public float attackTimer = 2;
	
public int life = 2;
	
	bool hasHit;
	
	void Update () 
	{
	
	if(attacked)
	{
	// Counts down from 2; at 60 fps about 120 frames pass before attacked clears and the timer
	// resets.
	attackTimer -= 1 * Time.deltaTime;
	if(attackTimer <= 0)
	{
	attackTimer = 2;
	attacked = false;
	}
	}
	}
	
		void OnTriggerStay2D(Collider2D col)
	{
	
	if(col.tag == "Player" && !attacked)
	{
	attacked = true;
	anim.SetTrigger("Attack");
	}
	
	}	
	
	public	void Attack()
	{
	if(!hasHit)
	{
		
	GameObject g  = Instantiate(enemySmash,transform.position,transform.rotation);
	AudioSource.PlayClipAtPoint(hitSound, transform.position);
	g.transform.parent = null;
	hasHit = true;
	Invoke("UnHit", 0.5f);
	
	life--;
	if(life <=0)
	{
	GameObject a  = Instantiate(enemySmash,transform.position,transform.rotation);
	GameObject b  = Instantiate(dropedObject,transform.position,transform.rotation);
	AudioSource.PlayClipAtPoint(hitSound, transform.position);
	a.transform.parent = null;
	b.transform.parent = null;
	SendMessageUpwards("StopStill");
	gameObject.SetActive(false);

	}
	}	
	}
	
	
	public void TopAttack()
	{
	
	// Hits from above count only when cannotAttackFromTop is true.
	if(!hasHit && cannotAttackFromTop)
	{
	
	GameObject g  = Instantiate(enemySmash,transform.position,transform.rotation);
	AudioSource.PlayClipAtPoint(hitSound, transform.position);
	g.transform.parent = null;
	
	hasHit = true;
	Invoke("UnHit", 0.5f);
	
	life--;
	if(life <=0)
	{

	GameObject a  = Instantiate(enemySmash,transform.position,transform.rotation);
	GameObject b  = Instantiate(dropedObject,transform.position,transform.rotation);
	AudioSource.PlayClipAtPoint(hitSound, transform.position);
	a.transform.parent = null;
	b.transform.parent = null;
	SendMessageUpwards("StopStill");
	gameObject.SetActive(false);

	}
	}
	}
	
	void UnHit()
	{
	hasHit = false;
	}
}

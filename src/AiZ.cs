/*
 * Moves this object toward target each frame while stopChaser is false, and snaps it back to its
 * start position on every frame that playerControls.isDead is true. Player contact pauses chasing
 * for two seconds, or resumes it for stalkers.
 */
using UnityEngine;

public class AiZ : MonoBehaviour {

	public Transform target;
public bool stopChaser;
public bool stalker;	
public Vector3 TransformPosition;

public float targetDistance = 1;
public float speed = 3;
public static bool reseting = false;
	
	void Start()
	{TransformPosition = gameObject.transform.position;
	}
	void Update () 
	{
if (!stopChaser)
{
		
	transform.LookAt(target.position);
	transform.Rotate(new Vector3(0,-90,0),Space.Self);//correcting the original rotation
		
		if(Vector3.Distance(transform.position,target.position)>targetDistance)
			{
			// Movement stops once within targetDistance; for example, speed 3 at 60 fps moves 0.05
			// units per frame along local X.
			transform.Translate(new Vector3(speed * Time.deltaTime,0,0));
			}
}
if(playerControls.isDead)
		{
		rSet();
		}
	}
void OnTriggerEnter2D (Collider2D col)
{

if(col.tag == "Player" && !stalker)
{
stopChasing();
}		
if(col.tag == "Player" && stalker)
{
startChasing();
}
}

public void startChasing()
{
stopChaser = false;
}
public void stopChasing()
{
stopChaser = true;
Invoke("startChasing", 2);
}
public void rSet()
{
transform.position = TransformPosition;
}
public void resetingAll()
{
reseting = true;
}

}

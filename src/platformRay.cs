/*
 * Each physics step casts a 3-unit ray straight up. An object named PLATFORM that the ray hits is
 * put on layer 8 and remembered. When the ray then hits something else or nothing, the remembered
 * object is put on layer 17.
 */
using UnityEngine;

public class platformRay : MonoBehaviour {
	private GameObject tempPlat;

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate () {
		RaycastHit2D hit = Physics2D.Raycast(transform.position, Vector2.up, 3f);

		// fwd is used only to draw the debug ray when nothing is hit.
		Vector3 fwd = transform.TransformDirection (Vector3.up)*3;

		if (hit.collider != null) 
		{
			if(hit.transform.name == "PLATFORM")
			{
				tempPlat = hit.transform.gameObject;
				hit.transform.gameObject.layer = 8;
				Debug.DrawRay(transform.position, transform.up, Color.red, 8);
			}
			else if(tempPlat != null)
			{
				tempPlat.layer = 17;
			}
		}
		else
		{
			Debug.DrawRay(transform.position, fwd, Color.green);
			if(tempPlat!= null)
			{
				tempPlat.layer = 17;
			}
		}
	}
}

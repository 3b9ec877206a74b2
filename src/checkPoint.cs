using UnityEngine;

/// <summary>
/// Moves the object tagged PlayerPosition onto this checkpoint; the player itself is not moved.
/// </summary>
public class checkPoint : MonoBehaviour {

	public Transform playerPosition;

	public AudioClip CPSound;

		// Use this for initialization
		void Start () {
	
			playerPosition  = GameObject.FindGameObjectWithTag("PlayerPosition").transform;
		}
		
		// Update is called once per frame
		void Update () {
	
		}

		void OnTriggerEnter2D(Collider2D col){

		if(col.tag == "Player"){
			playerPosition.position = transform.position;
			gameObject.layer = 8;
			AudioSource.PlayClipAtPoint(CPSound, transform.position);
		}

	}
}

/*
 * Hides its object the first time anything tagged Player enters its trigger. Start and Update are
 * empty.
 */
using UnityEngine;

public class endScript : MonoBehaviour {
		void Start () {
		}
		
		void Update () {
		}
		void OnTriggerEnter2D(Collider2D col) {
				if (col.tag == "Player") { 
						
						gameObject.SetActive(false);
				}
		}
}

/*
 * Object that rises at speed units per second once the player enters its trigger. It stops after
 * cancelTime seconds and can rise again 5 seconds after it started.
 */
using UnityEngine;

public class fireJumper : MonoBehaviour {
		public bool inRange;
		public bool canJump = true;
		
		public float speed = 1.0f;
		public float cancelTime = 5;
		
		void Start () {
				canJump = true;
		}
		void Update () {
				if(inRange && canJump){
						transform.Translate(Vector2.up * speed * Time.deltaTime);
						// The guard keeps one pair of timers pending per rise instead of adding a
						// new pair every frame.
						if(!IsInvoking("Canceler")){
						Invoke("Canceler", cancelTime);
						Invoke("CanJumpAgain", 5);}}
		}
		void OnTriggerEnter2D(Collider2D col) {
				if (col.tag == "Player") { 
						inRange = true;} }
		void Canceler(){
				inRange = false;
				canJump = false;}
		void CanJumpAgain(){
				canJump = true;}
}

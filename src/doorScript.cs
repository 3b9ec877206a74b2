/*
 * Level exit. When the player touches the door holding at least keysNeeded keys (the static
 * lep_inGameUI.key), it acts once. It records progress in PlayerPrefs, raises the flag animation
 * and sends haveWon to the player. stageUnlocker maps the scene build index to a world key and a
 * stage within that world, five scenes per world.
 */
using UnityEngine;

public class doorScript : MonoBehaviour {
		public int lvl;
		public int keysNeeded;
		public AudioClip doorSound;
		public bool exited;
		public Animator poleAnim;
		
		void Start () {
				exited = false;
				// The build index is what stageUnlocker maps, so scenes 1 to 25 must sit in that
				// order in the build settings.
				lvl = Application.loadedLevel;
		}
		void OnTriggerEnter2D(Collider2D col) {
				if (col.tag == "Player"  && lep_inGameUI.key >= keysNeeded && !exited) { 
						stageUnlocker();
						// Stops a second trigger entry from repeating the unlock and the win
						// message.
						exited = true;
						poleAnim.SetTrigger("UpFlag");
						// SendMessage reaches haveWon on the player object's scripts through its
						// collider.
						col.SendMessage("haveWon");
						AudioSource.PlayClipAtPoint(doorSound, transform.position);
				}
		}
		
		/// <summary>
		/// Each scene writes its position within its world, but only when the stored value is
		/// lower, so replaying an earlier stage never lowers progress. For example, lvl 7 writes
		/// World_2 = 2 only if World_2 holds 1 or less. The fifth scene of each world also sets
		/// World_Gate to that world's number. Indices outside 1 to 25 write nothing.
		/// </summary>
		void stageUnlocker(){
				if(lvl == 1 && PlayerPrefs.GetInt("World_1") <= 0){
						PlayerPrefs.SetInt("World_1",1);
						print ("Unlock stage 2");}
				if(lvl == 2 && PlayerPrefs.GetInt("World_1") <= 1){
						PlayerPrefs.SetInt("World_1",2);
						print ("Unlock stage 3");}
				if(lvl == 3 && PlayerPrefs.GetInt("World_1") <= 2){
						PlayerPrefs.SetInt("World_1",3);
						print ("Unlock stage 4");}
				if(lvl == 4 && PlayerPrefs.GetInt("World_1") <= 3){
						PlayerPrefs.SetInt("World_1",4);
						print ("Unlock stage 5");}
				if(lvl == 5 && PlayerPrefs.GetInt("World_1") <= 4){
						PlayerPrefs.SetInt("World_1",5);
						PlayerPrefs.SetInt("World_Gate",1);
						print ("Finished stage 5 and unlocked World 2");}
				//World 2
				if(lvl == 6 && PlayerPrefs.GetInt("World_2") <= 0){
						PlayerPrefs.SetInt("World_2",1);}
				if(lvl == 7 && PlayerPrefs.GetInt("World_2") <= 1){
						PlayerPrefs.SetInt("World_2",2);}
				if(lvl == 8 && PlayerPrefs.GetInt("World_2") <= 2){
						PlayerPrefs.SetInt("World_2",3);}
				if(lvl == 9 && PlayerPrefs.GetInt("World_2") <= 3){
						PlayerPrefs.SetInt("World_2",4);}
				if(lvl == 10 && PlayerPrefs.GetInt("World_2") <= 4){
						PlayerPrefs.SetInt("World_2",5);
						PlayerPrefs.SetInt("World_Gate",2);}
				//World 3
				if(lvl == 11 && PlayerPrefs.GetInt("World_3") <= 0){
						PlayerPrefs.SetInt("World_3",1);}
				if(lvl == 12 && PlayerPrefs.GetInt("World_3") <= 1){
						PlayerPrefs.SetInt("World_3",2);}
				if(lvl == 13 && PlayerPrefs.GetInt("World_3") <= 2){
						PlayerPrefs.SetInt("World_3",3);}
				if(lvl == 14 && PlayerPrefs.GetInt("World_3") <= 3){
						PlayerPrefs.SetInt("World_3",4);}
				if(lvl == 15 && PlayerPrefs.GetInt("World_3") <= 4){
						PlayerPrefs.SetInt("World_3",5);
						PlayerPrefs.SetInt("World_Gate",3);}
				//World 4
				if(lvl == 16 && PlayerPrefs.GetInt("World_4") <= 0){
						PlayerPrefs.SetInt("World_4",1);}
				if(lvl == 17 && PlayerPrefs.GetInt("World_4") <= 1){
						PlayerPrefs.SetInt("World_4",2);}
				if(lvl == 18 && PlayerPrefs.GetInt("World_4") <= 2){
						PlayerPrefs.SetInt("World_4",3);}
				if(lvl == 19 && PlayerPrefs.GetInt("World_4") <= 3){
						PlayerPrefs.SetInt("World_4",4);}
				if(lvl == 20 && PlayerPrefs.GetInt("World_4") <= 4){
						PlayerPrefs.SetInt("World_4",5);
						PlayerPrefs.SetInt("World_Gate",4);}
				//World 5
				if(lvl == 21 && PlayerPrefs.GetInt("World_5") <= 0){
						PlayerPrefs.SetInt("World_5",1);}
				if(lvl == 22 && PlayerPrefs.GetInt("World_5") <= 1){
						PlayerPrefs.SetInt("World_5",2);}
				if(lvl == 23 && PlayerPrefs.GetInt("World_5") <= 2){
						PlayerPrefs.SetInt("World_5",3);}
				if(lvl == 24 && PlayerPrefs.GetInt("World_5") <= 3){
						PlayerPrefs.SetInt("World_5",4);}
				if(lvl == 25 && PlayerPrefs.GetInt("World_5") <= 4){
						PlayerPrefs.SetInt("World_5",5);
						PlayerPrefs.SetInt("World_Gate",5);}
		}
}

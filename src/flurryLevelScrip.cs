/*
 * Analytics helper that survives scene loads. When Flurry_SceneHasStarted is called, it sends a
 * level-started TrackEvent to the object named FlurryPersistantObject. The static locker lets
 * Update capture the scene index minus one only once after each OnEnable. worldNumber is derived
 * each frame from Stage1Manager.reachedStage in blocks of 20.
 */
using UnityEngine;

public class flurryLevelScrip : MonoBehaviour {
		public GameObject FlurryPersistentObject;
		
		public int reachedStage;
		
		/// <summary>
		/// Static, so it is shared by every instance of this component.
		/// </summary>
		public static bool locker;

		public int worldNumber = 1;
		
		void Awake () {
				DontDestroyOnLoad(gameObject);
		}
		void OnEnable () {
				locker = false;
				FlurryPersistentObject = GameObject.Find("FlurryPersistantObject");
		}
		
		void Update () {
				
				if(!locker){
						locker = true;
						reachedStage = Application.loadedLevel;
						// Scene index 5 is stored as 4.
						reachedStage --;
				}	
				
				if(Stage1Manager.reachedStage >= 21 && Stage1Manager.reachedStage <= 40){
						worldNumber = 2;
				}
				if(Stage1Manager.reachedStage >= 41 && Stage1Manager.reachedStage <= 60){
						worldNumber = 3;
				}
				if(Stage1Manager.reachedStage >= 61 && Stage1Manager.reachedStage <= 80){
						worldNumber = 4;
				}
				if(Stage1Manager.reachedStage >= 81 && Stage1Manager.reachedStage <= 100){
						worldNumber = 5;
				}
				if(Stage1Manager.reachedStage >= 101 && Stage1Manager.reachedStage <= 120){
						worldNumber = 6;
				}
		}
		
		public void Flurry_SceneHasStarted(){
				// Splits the stored stage into a world and a stage within it: 27 becomes world 2,
				// stage 7. The subtraction changes the field itself, so a second call sees the
				// reduced value.
				if(reachedStage <= 20){
						worldNumber = 1;
						FlurryPersistentObject.BroadcastMessage("TrackEvent", "Level " + worldNumber + " - " + reachedStage + " started"); 
						print ("FLURRY: Broadcasted TrackEvent & Level " + worldNumber + " - " + reachedStage + " started"); }
				if(reachedStage >= 21 && reachedStage <= 40){
						reachedStage -= 20;
						worldNumber = 2;
						FlurryPersistentObject.BroadcastMessage("TrackEvent", "Level " + worldNumber + " - " + reachedStage + " started"); 
						print ("FLURRY: Broadcasted TrackEvent & Level " + worldNumber + " - " + reachedStage + " started"); }
				if(reachedStage >= 40 && reachedStage <= 60){
						reachedStage -= 40;
						worldNumber = 3;
						FlurryPersistentObject.BroadcastMessage("TrackEvent", "Level " + worldNumber + " - " + reachedStage + " started"); 
						print ("FLURRY: Broadcasted TrackEvent & Level " + worldNumber + " - " + reachedStage + " started"); }
		}
}

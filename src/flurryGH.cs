/*
 * When enabled, sends a TrackEvent message to the object named FlurryPersistantObject. The event
 * text holds the world number and scene index, and Update keeps both fields current each frame.
 * worldNumber comes from the static cj_Stages.reachedStage ranges 103–123, 124–144 and 145–164;
 * outside those ranges it keeps its last value.
 */
using UnityEngine;

public class flurryGH : MonoBehaviour {
    public int reachedStage;
    public bool lockerGH;
    public GameObject FlurryPersistentObject;

    public int worldNumber = 1;

    void Awake()
    {
        
    }

	void OnEnable() {
        lockerGH = false;
        // GameObject.Find matches this exact name and returns null if no active object has it.
        FlurryPersistentObject = GameObject.Find("FlurryPersistantObject");
       // Runs before the first Update, so the event uses the fields' values at enable time, not
       // the ones Update computes.
       Flurry_SceneHasStarted();
    }
    void Update()
    {
        reachedStage = Application.loadedLevel;
        if (!lockerGH)
        {
            lockerGH = true;
            reachedStage = Application.loadedLevel;
        }

        if (cj_Stages.reachedStage >= 103 && cj_Stages.reachedStage <= 123)
        {
            worldNumber = 1;
        }
        if (cj_Stages.reachedStage >= 124 && cj_Stages.reachedStage <= 144)
        {
            worldNumber = 2;
        }
        if (cj_Stages.reachedStage >= 145 && cj_Stages.reachedStage <= 164)
        {
            worldNumber = 3;
        }
    }

    public void Flurry_SceneHasStarted()
    {
        if (worldNumber == 1)
        {
            // BroadcastMessage calls TrackEvent on that object and all of its children.
            FlurryPersistentObject.BroadcastMessage("TrackEvent", "1 GH_World " + worldNumber + " - " + reachedStage + " GEOH Level started");
            print("FLURRY GeoHero: Level " + worldNumber + " - " + reachedStage + " GeoH Level started");
        }
        if (worldNumber == 2)
        {
            FlurryPersistentObject.BroadcastMessage("TrackEvent", "2 GH_World " + worldNumber + " - " + reachedStage + " GEOH Level started");
            print("FLURRY GeoHero: Level " + worldNumber + " - " + reachedStage + " GEOH Level started");
        }
        if (worldNumber == 3)
        {
            FlurryPersistentObject.BroadcastMessage("TrackEvent", "3 GH_World " + worldNumber + " - " + reachedStage + " GEOH Level started");
            print("FLURRY GeoHero: Level " + worldNumber + " - " + reachedStage + " GEOH Level started");
        }
    }
}

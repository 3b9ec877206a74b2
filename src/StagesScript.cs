/*
 * Tracks the player's progress through numbered scenes and supplies the handler methods that move
 * between them. Each frame, Update copies the loaded scene index into the static currentStage.
 * When the win panel is visible or a skip has been bought, Update writes a per-scene unlock key to
 * PlayerPrefs and sets stageLock so later frames skip that write. The public load, menu,
 * store-link and skip methods mostly call Application.LoadLevel with a fixed build index, and some
 * also set static flags on MenuScript or counters in PlayerPrefs. The stored stars count is shared
 * by buySkip, StarCheat and the cheater flag, and exitGame, loadMain and the game launchers act on
 * objects looked up by name at runtime.
 */
using UnityEngine;

/// <summary>
/// Update reads win_Panel.IsVisible every frame and buySkip uses messagePanel, so both must be
/// assigned before this component runs. The load methods for the first twenty stages also need
/// skipPanel.
/// </summary>
public class StagesScript : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance and kept across scene loads. Start and
	/// every Update overwrite it with Application.loadedLevel, and next increments it just before
	/// loading. For example, in scene 22 it holds 22, and a call to next loads 23.
	/// </summary>
	public static int currentStage;
	public static int reachedStage;
	/// <summary>
	/// Shown by buySkip when fewer than 30 stars are stored, and hidden again by messageUpdate two
	/// seconds later.
	/// </summary>
	public dfPanel messagePanel;
	/// <summary>
	/// Its IsVisible value is one of the two triggers for the unlock writes in Update. It is read
	/// on every frame, not only when something changes.
	/// </summary>
	public dfPanel win_Panel;

	/// <summary>
	/// While true, Update deletes every PlayerPrefs key on every frame, not once.
	/// </summary>
	public bool resetPref;
	/// <summary>
	/// A latch for Update's unlock blocks. Start sets it to false, and a matching block sets it to
	/// true, so that block's condition fails on later frames.
	/// </summary>
	public bool stageLock;
	/// <summary>
	/// While true, each frame sets the stored stars count to exactly 1000 and sets the atStage19
	/// key to 1.
	/// </summary>
	public bool cheater;

	/// <summary>
	/// Only loadStage1 to loadStage20 hide this panel before loading. The other load methods do not
	/// touch it.
	/// </summary>
	public GameObject skipPanel;
	/// <summary>
	/// Set by buySkip and cleared in Start. While true, Update treats the current scene as won, so
	/// the unlock key is written even when win_Panel is hidden.
	/// </summary>
	public bool skipping;

	public bool amazon;
	public bool google;
	public bool IOS;
    //chartboost persistant object
    public   GameObject CBPersistentObject;

	// Use this for initialization
	void Start () {

		// Seeded here so that restart or next, if called before the first Update, still work from
		// the loaded scene's index.
		currentStage = Application.loadedLevel;
		// Clearing the latch when the component starts allows one fresh unlock write. A true value
		// left on the component would otherwise block every unlock block in Update.
		stageLock = false;
		// Resets the static locker flag on flurryLevelScrip each time this component starts.
		flurryLevelScrip.locker = false;
		// A purchase made before the last scene change does not carry over, because the new
		// component starts with skipping false.
		skipping = false;
        //chartboost object
        CBPersistentObject = GameObject.Find("ChartboostPersistentObject");
		
	}
	
	// Update is called once per frame
	void Update () {

		// Runs before the unlock checks, so a key written further down in the same frame is erased
		// by the next frame's DeleteAll. If resetPref and cheater are both set, the cheater values
		// are written after the deletion and stay in place.
		if(resetPref){ //reset the scores shit
			PlayerPrefs.DeleteAll();
		}

		if(cheater){
			// Assigns the count instead of adding to it, so stars spent by buySkip return to 1000
			// on the next frame.
			PlayerPrefs.SetInt("stars", 1000);
			PlayerPrefs.SetInt("atStage19", 1);
		}

		// Refreshed every frame. An increment made by next therefore lasts only until the
		// following Update, unless the new scene has loaded by then.
		currentStage = Application.loadedLevel;

		// Because && binds tighter than ||, this reads as (scene 2 and win panel visible and not
		// latched) or (scene 2 and skipping and not latched). Every block below has this shape
		// with a different scene index. Only the block for the loaded index can match, and its
		// write happens on the first frame either trigger holds.
		if(currentStage == 2 && win_Panel.IsVisible == true && stageLock == false || currentStage == 2 && skipping == true && stageLock == false){
			print ("LEVEL 2 UNLOCKED");
			stageLock = true;
			// In world one the key number equals the scene index, from atStage2 for scene 2 up to
			// atStage20 for scene 20. Scene 21 has no block, so finishing it writes no key here.
			PlayerPrefs.SetInt("atStage2",1); 
		}

		if(currentStage == 3 && win_Panel.IsVisible == true && stageLock == false || currentStage == 3 && skipping == true && stageLock == false){
			print ("LEVEL UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage3",1); 
		}

		if(currentStage == 4 && win_Panel.IsVisible == true && stageLock == false || currentStage == 4 && skipping == true && stageLock == false){
			print ("LEVEL UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage4",1); 
		}

		if(currentStage == 5 && win_Panel.IsVisible == true && stageLock == false || currentStage == 5 && skipping == true && stageLock == false){
			print ("LEVEL UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage5",1); 
		}

		if(currentStage == 6 && win_Panel.IsVisible == true && stageLock == false || currentStage == 6 && skipping == true && stageLock == false){
			print ("LEVEL 6 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage6",1); 
		}

		if(currentStage == 7 && win_Panel.IsVisible == true && stageLock == false || currentStage == 7 && skipping == true && stageLock == false){
			print ("LEVEL 7 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage7",1); 
		}

		if(currentStage == 8 && win_Panel.IsVisible == true && stageLock == false || currentStage == 8 && skipping == true && stageLock == false){
			print ("LEVEL 8 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage8",1); 
		}

		if(currentStage == 9 && win_Panel.IsVisible == true && stageLock == false || currentStage == 9 && skipping == true && stageLock == false){
			print ("LEVEL 9 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage9",1); 
		}

		if(currentStage == 10 && win_Panel.IsVisible == true && stageLock == false || currentStage == 10 && skipping == true && stageLock == false){
			print ("LEVEL 10 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage10",1); 
		}

		if(currentStage == 11 && win_Panel.IsVisible == true && stageLock == false || currentStage == 11 && skipping == true && stageLock == false){
			print ("LEVEL 11 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage11",1); 
		}

		if(currentStage == 12 && win_Panel.IsVisible == true && stageLock == false || currentStage == 12 && skipping == true && stageLock == false){
			print ("LEVEL 12 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage12",1); 
		}

		if(currentStage == 13 && win_Panel.IsVisible == true && stageLock == false || currentStage == 13 && skipping == true && stageLock == false){
			print ("LEVEL UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage13",1); 
		}

		if(currentStage == 14 && win_Panel.IsVisible == true && stageLock == false || currentStage == 14 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage14",1); 
		}

		if(currentStage == 15 && win_Panel.IsVisible == true && stageLock == false || currentStage == 15 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage15",1); 
		}

		if(currentStage == 16 && win_Panel.IsVisible == true && stageLock == false || currentStage == 16 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage16",1); 
		}
		
		if(currentStage == 17 && win_Panel.IsVisible == true && stageLock == false || currentStage == 17 && skipping == true && stageLock == false){
			PlayerPrefs.SetInt("atStage17",1); 
		}

		if(currentStage == 18 && win_Panel.IsVisible == true && stageLock == false || currentStage == 18 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage18",1); 
		}

		if(currentStage == 19 && win_Panel.IsVisible == true && stageLock == false || currentStage == 19 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage19",1); 
		}

		if(currentStage == 20 && win_Panel.IsVisible == true && stageLock == false || currentStage == 20 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage20",1); 
		}


		//STAGES TO 2-1

		if(currentStage == 22 && win_Panel.IsVisible == true && stageLock == false || currentStage == 22 && skipping == true && stageLock == false){
			// From scene 22 the key carries a world prefix, and the suffix is the scene index
			// minus 20. Scene 22 writes atStage2_2, and scene 40 writes atStage2_20.
			print ("LEVEL 2-1 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_2",1); 
		}

		if(currentStage == 23 && win_Panel.IsVisible == true && stageLock == false || currentStage == 23 && skipping == true && stageLock == false){
			print ("LEVEL 2-2 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_3",1); 
		}

		if(currentStage == 24 && win_Panel.IsVisible == true && stageLock == false || currentStage == 24 && skipping == true && stageLock == false){
			print ("LEVEL 2-3 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_4",1); 
		}

		if(currentStage == 25 && win_Panel.IsVisible == true && stageLock == false || currentStage == 25 && skipping == true && stageLock == false){
			print ("LEVEL 2-4 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_5",1); 
		}

		if(currentStage == 26 && win_Panel.IsVisible == true && stageLock == false || currentStage == 26 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_6",1); 
		}

		if(currentStage == 27 && win_Panel.IsVisible == true && stageLock == false || currentStage == 27 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_7",1); 
		}

		if(currentStage == 28 && win_Panel.IsVisible == true && stageLock == false || currentStage == 28 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_8",1); 
		}
		
		if(currentStage == 29 && win_Panel.IsVisible == true && stageLock == false || currentStage == 29 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_9",1); 
		}

		if(currentStage == 30 && win_Panel.IsVisible == true && stageLock == false || currentStage == 30 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_10",1); 
		}

		if(currentStage == 31 && win_Panel.IsVisible == true && stageLock == false || currentStage == 31 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_11",1); 
		}

		if(currentStage == 32 && win_Panel.IsVisible == true && stageLock == false || currentStage == 32 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_12",1); 
		}

		if(currentStage == 33 && win_Panel.IsVisible == true && stageLock == false || currentStage == 33 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_13",1); 
		}

		if(currentStage == 34 && win_Panel.IsVisible == true && stageLock == false || currentStage == 34 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_14",1); 
		}
		
		if(currentStage == 35 && win_Panel.IsVisible == true && stageLock == false || currentStage == 35 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_15",1); 
		}

		if(currentStage == 36 && win_Panel.IsVisible == true && stageLock == false || currentStage == 36 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_16",1); 
		}
		
		if(currentStage == 37 && win_Panel.IsVisible == true && stageLock == false || currentStage == 37 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_17",1); 
		}

		if(currentStage == 38 && win_Panel.IsVisible == true && stageLock == false || currentStage == 38 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_18",1); 
		}
		
		if(currentStage == 39 && win_Panel.IsVisible == true && stageLock == false || currentStage == 39 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_19",1); 
		}
		
		if(currentStage == 40 && win_Panel.IsVisible == true && stageLock == false || currentStage == 40 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage2_20",1); 
		}


////STAGES TO 3-1
		
		if(currentStage == 41 && win_Panel.IsVisible == true && stageLock == false || currentStage == 41 && skipping == true && stageLock == false){
			// In this group the suffix is the scene index minus 40. Scene 41 writes atStage3_1,
			// and scene 60 writes atStage3_20.
			print ("LEVEL 3-1 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_1",1); 
		}
		
		if(currentStage == 42 && win_Panel.IsVisible == true && stageLock == false || currentStage == 42 && skipping == true && stageLock == false){
			print ("LEVEL 3-2 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_2",1); 
		}
		
		if(currentStage == 43 && win_Panel.IsVisible == true && stageLock == false || currentStage == 43 && skipping == true && stageLock == false){
			print ("LEVEL 3-3 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_3",1); 
		}
		
		if(currentStage == 44 && win_Panel.IsVisible == true && stageLock == false || currentStage == 44 && skipping == true && stageLock == false){
			print ("LEVEL 3-4 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_4",1); 
		}
		
		if(currentStage == 45 && win_Panel.IsVisible == true && stageLock == false || currentStage == 45 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_5",1); 
		}
		
		if(currentStage == 46 && win_Panel.IsVisible == true && stageLock == false || currentStage == 46 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_6",1); 
		}
		
		if(currentStage == 47 && win_Panel.IsVisible == true && stageLock == false || currentStage == 47 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_7",1); 
		}
		
		if(currentStage == 48 && win_Panel.IsVisible == true && stageLock == false || currentStage == 48 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_8",1); 
		}
		
		if(currentStage == 49 && win_Panel.IsVisible == true && stageLock == false || currentStage == 49 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_9",1); 
		}
		
		if(currentStage == 50 && win_Panel.IsVisible == true && stageLock == false || currentStage == 50 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_10",1); 
		}
		
		if(currentStage == 51 && win_Panel.IsVisible == true && stageLock == false || currentStage == 51 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_11",1); 
		}
		
		if(currentStage == 52 && win_Panel.IsVisible == true && stageLock == false || currentStage == 52 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_12",1); 
		}
		
		if(currentStage == 53 && win_Panel.IsVisible == true && stageLock == false || currentStage == 53 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_13",1); 
		}
		
		if(currentStage == 54 && win_Panel.IsVisible == true && stageLock == false || currentStage == 54 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_14",1); 
		}
		
		if(currentStage == 55 && win_Panel.IsVisible == true && stageLock == false || currentStage == 55 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_15",1); 
		}
		
		if(currentStage == 56 && win_Panel.IsVisible == true && stageLock == false || currentStage == 56 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_16",1); 
		}
		
		if(currentStage == 57 && win_Panel.IsVisible == true && stageLock == false || currentStage == 57 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_17",1); 
		}
		
		if(currentStage == 58 && win_Panel.IsVisible == true && stageLock == false || currentStage == 58 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_18",1); 
		}
		
		if(currentStage == 59 && win_Panel.IsVisible == true && stageLock == false || currentStage == 59 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_19",1); 
		}
		
		if(currentStage == 60 && win_Panel.IsVisible == true && stageLock == false || currentStage == 60 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage3_20",1); 
		}


		////STAGES TO 4-1
		
		if(currentStage == 61 && win_Panel.IsVisible == true && stageLock == false || currentStage == 61 && skipping == true && stageLock == false){
			// Here the suffix is the scene index minus 60. Scene 61 writes atStage4_1, and scene
			// 80 writes atStage4_20.
			print ("LEVEL 4-1 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_1",1); 
		}
		
		if(currentStage == 62 && win_Panel.IsVisible == true && stageLock == false || currentStage == 62 && skipping == true && stageLock == false){
			print ("LEVEL 4-2 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_2",1); 
		}
		
		if(currentStage == 63 && win_Panel.IsVisible == true && stageLock == false || currentStage == 63 && skipping == true && stageLock == false){
			print ("LEVEL 4-3 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_3",1); 
		}
		
		if(currentStage == 64 && win_Panel.IsVisible == true && stageLock == false || currentStage == 64 && skipping == true && stageLock == false){
			print ("LEVEL 4-4 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_4",1); 
		}
		
		if(currentStage == 65 && win_Panel.IsVisible == true && stageLock == false || currentStage == 65 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_5",1); 
		}
		
		if(currentStage == 66 && win_Panel.IsVisible == true && stageLock == false || currentStage == 66 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_6",1); 
		}
		
		if(currentStage == 67 && win_Panel.IsVisible == true && stageLock == false || currentStage == 67 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_7",1); 
		}
		
		if(currentStage == 68 && win_Panel.IsVisible == true && stageLock == false || currentStage == 68 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_8",1); 
		}
		
		if(currentStage == 69 && win_Panel.IsVisible == true && stageLock == false || currentStage == 69 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_9",1); 
		}
		
		if(currentStage == 70 && win_Panel.IsVisible == true && stageLock == false || currentStage == 70 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_10",1); 
		}
		
		if(currentStage == 71 && win_Panel.IsVisible == true && stageLock == false || currentStage == 71 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_11",1); 
		}
		
		if(currentStage == 72 && win_Panel.IsVisible == true && stageLock == false || currentStage == 72 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_12",1); 
		}
		
		if(currentStage == 73 && win_Panel.IsVisible == true && stageLock == false || currentStage == 73 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_13",1); 
		}
		
		if(currentStage == 74 && win_Panel.IsVisible == true && stageLock == false || currentStage == 74 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_14",1); 
		}
		
		if(currentStage == 75 && win_Panel.IsVisible == true && stageLock == false || currentStage == 75 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_15",1); 
		}
		
		if(currentStage == 76 && win_Panel.IsVisible == true && stageLock == false || currentStage == 76 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_16",1); 
		}
		
		if(currentStage == 77 && win_Panel.IsVisible == true && stageLock == false || currentStage == 77 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_17",1); 
		}
		
		if(currentStage == 78 && win_Panel.IsVisible == true && stageLock == false || currentStage == 78 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_18",1); 
		}
		
		if(currentStage == 79 && win_Panel.IsVisible == true && stageLock == false || currentStage == 79 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_19",1); 
		}
		
		if(currentStage == 80 && win_Panel.IsVisible == true && stageLock == false || currentStage == 80 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage4_20",1); 
		}


		////STAGES TO 5-1
		
		if(currentStage == 81 && win_Panel.IsVisible == true && stageLock == false || currentStage == 81 && skipping == true && stageLock == false){
			// Here the suffix is the scene index minus 80. Scene 81 writes atStage5_1, and scene
			// 100 writes atStage5_20.
			print ("LEVEL 5-1 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_1",1); 
		}
		
		if(currentStage == 82 && win_Panel.IsVisible == true && stageLock == false || currentStage == 82 && skipping == true && stageLock == false){
			print ("LEVEL 5-2 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_2",1); 
		}
		
		if(currentStage == 83 && win_Panel.IsVisible == true && stageLock == false || currentStage == 83 && skipping == true && stageLock == false){
			print ("LEVEL 5-3 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_3",1); 
		}
		
		if(currentStage == 84 && win_Panel.IsVisible == true && stageLock == false || currentStage == 84 && skipping == true && stageLock == false){
			print ("LEVEL 5-4 UNLOCKED");
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_4",1); 
		}
		
		if(currentStage == 85 && win_Panel.IsVisible == true && stageLock == false || currentStage == 85 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_5",1); 
		}
		
		if(currentStage == 86 && win_Panel.IsVisible == true && stageLock == false || currentStage == 86 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_6",1); 
		}
		
		if(currentStage == 87 && win_Panel.IsVisible == true && stageLock == false || currentStage == 87 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_7",1); 
		}
		
		if(currentStage == 88 && win_Panel.IsVisible == true && stageLock == false || currentStage == 88 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_8",1); 
		}
		
		if(currentStage == 89 && win_Panel.IsVisible == true && stageLock == false || currentStage == 89 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_9",1); 
		}
		
		if(currentStage == 90 && win_Panel.IsVisible == true && stageLock == false || currentStage == 90 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_10",1); 
		}
		
		if(currentStage == 91 && win_Panel.IsVisible == true && stageLock == false || currentStage == 91 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_11",1); 
		}
		
		if(currentStage == 92 && win_Panel.IsVisible == true && stageLock == false || currentStage == 92 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_12",1); 
		}
		
		if(currentStage == 93 && win_Panel.IsVisible == true && stageLock == false || currentStage == 93 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_13",1); 
		}
		
		if(currentStage == 94 && win_Panel.IsVisible == true && stageLock == false || currentStage == 94 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_14",1); 
		}
		
		if(currentStage == 95 && win_Panel.IsVisible == true && stageLock == false || currentStage == 95 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_15",1); 
		}
		
		if(currentStage == 96 && win_Panel.IsVisible == true && stageLock == false || currentStage == 96 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_16",1); 
		}
		
		if(currentStage == 97 && win_Panel.IsVisible == true && stageLock == false || currentStage == 97 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_17",1); 
		}
		
		if(currentStage == 98 && win_Panel.IsVisible == true && stageLock == false || currentStage == 98 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_18",1); 
		}
		
		if(currentStage == 99 && win_Panel.IsVisible == true && stageLock == false || currentStage == 99 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_19",1); 
		}
		
		if(currentStage == 100 && win_Panel.IsVisible == true && stageLock == false || currentStage == 100 && skipping == true && stageLock == false){
			stageLock = true;
			PlayerPrefs.SetInt("atStage5_20",1); 
		}


        ////STAGES TO 6-1

        if (currentStage == 164 && win_Panel.IsVisible == true && stageLock == false || currentStage == 164 && skipping == true && stageLock == false)
        {
            // This last group checks scenes 164 to 182, which loadStage101 to loadStage119 load.
            // The suffix is the scene index minus 162, so scene 164 writes atStage6_2 and scene
            // 182 writes atStage6_20. Scenes from 101 to 163, and scene 183, have no block in
            // Update.
            print("LEVEL 6-1 UNLOCKED");
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_2", 1);
        }

        if (currentStage == 165 && win_Panel.IsVisible == true && stageLock == false || currentStage == 165 && skipping == true && stageLock == false)
        {
            print("LEVEL 6-2 UNLOCKED");
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_3", 1);
        }

        if (currentStage == 166 && win_Panel.IsVisible == true && stageLock == false || currentStage == 166 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_4", 1);
        }

        if (currentStage == 167 && win_Panel.IsVisible == true && stageLock == false || currentStage == 167 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_5", 1);
        }

        if (currentStage == 168 && win_Panel.IsVisible == true && stageLock == false || currentStage == 168 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_6", 1);
        }

        if (currentStage == 169 && win_Panel.IsVisible == true && stageLock == false || currentStage == 169 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_7", 1);
        }

        if (currentStage == 170 && win_Panel.IsVisible == true && stageLock == false || currentStage == 170 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_8", 1);
        }

        if (currentStage == 171 && win_Panel.IsVisible == true && stageLock == false || currentStage == 171 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_9", 1);
        }

        if (currentStage == 172 && win_Panel.IsVisible == true && stageLock == false || currentStage == 172 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_10", 1);
        }

        if (currentStage == 173 && win_Panel.IsVisible == true && stageLock == false || currentStage == 173 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_11", 1);
        }

        if (currentStage == 174 && win_Panel.IsVisible == true && stageLock == false || currentStage == 174 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_12", 1);
        }

        if (currentStage == 175 && win_Panel.IsVisible == true && stageLock == false || currentStage == 175 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_13", 1);
        }

        if (currentStage == 176 && win_Panel.IsVisible == true && stageLock == false || currentStage == 176 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_14", 1);
        }

        if (currentStage == 177 && win_Panel.IsVisible == true && stageLock == false || currentStage == 177 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_15", 1);
        }

        if (currentStage == 178 && win_Panel.IsVisible == true && stageLock == false || currentStage == 178 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_16", 1);
        }

        if (currentStage == 179 && win_Panel.IsVisible == true && stageLock == false || currentStage == 179 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_17", 1);
        }

        if (currentStage == 180 && win_Panel.IsVisible == true && stageLock == false || currentStage == 180 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_18", 1);
        }

        if (currentStage == 181 && win_Panel.IsVisible == true && stageLock == false || currentStage == 181 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_19", 1);
        }

        if (currentStage == 182 && win_Panel.IsVisible == true && stageLock == false || currentStage == 182 && skipping == true && stageLock == false)
        {
            stageLock = true;
            PlayerPrefs.SetInt("atStage6_20", 1);
        }
	}


	/// <summary>
	/// loadStage1 to loadStage20 each hide skipPanel and then load the scene one above the method's
	/// number: loadStage1 loads 2, and loadStage20 loads 21. If skipPanel is unassigned, the
	/// SetActive call throws and no scene loads.
	/// </summary>
	public void loadStage1(){
		skipPanel.SetActive(false);
		Application.LoadLevel(2);
 	}
	
	public void loadStage2(){
		skipPanel.SetActive(false);
		Application.LoadLevel(3);
	}
	
	public void loadStage3(){
		skipPanel.SetActive(false);
		Application.LoadLevel(4);
	}
	
	public void loadStage4(){
		skipPanel.SetActive(false);
		Application.LoadLevel(5);
	}
	
	public void loadStage5(){
		skipPanel.SetActive(false);
		Application.LoadLevel(6);
	}

	public void loadStage6(){
		skipPanel.SetActive(false);
		Application.LoadLevel(7);
	}
	
	public void loadStage7(){
		skipPanel.SetActive(false);
		Application.LoadLevel(8);
	}
	
	public void loadStage8(){
		skipPanel.SetActive(false);
		Application.LoadLevel(9);
	}
	
	public void loadStage9(){
		skipPanel.SetActive(false);
		Application.LoadLevel(10);
	}
	
	public void loadStage10(){
		skipPanel.SetActive(false);
		Application.LoadLevel(11);
	}

	public void loadStage11(){
		skipPanel.SetActive(false);
		Application.LoadLevel(12);
	}
	
	public void loadStage12(){
		skipPanel.SetActive(false);
		Application.LoadLevel(13);
	}
	
	public void loadStage13(){
		skipPanel.SetActive(false);
		Application.LoadLevel(14);
	}
	
	public void loadStage14(){
		skipPanel.SetActive(false);
		Application.LoadLevel(15);
	}
	
	public void loadStage15(){
		skipPanel.SetActive(false);
		Application.LoadLevel(16);
	}
	
	public void loadStage16(){
		skipPanel.SetActive(false);
		Application.LoadLevel(17);
	}

	public void loadStage17(){
		skipPanel.SetActive(false);
		Application.LoadLevel(18);
	}
	
	public void loadStage18(){
		skipPanel.SetActive(false);
		Application.LoadLevel(19);
	}

	public void loadStage19(){
		skipPanel.SetActive(false);
		Application.LoadLevel(20);
	}

	/// <summary>
	/// The last of the loaders that hide skipPanel first. It loads scene 21, for which Update has
	/// no unlock block.
	/// </summary>
	public void loadStage20(){
		skipPanel.SetActive(false);
		Application.LoadLevel(21);
	}


////ADDED STAGES FOR WORLD 2-1
	
	public void loadStage21(){
		// loadStage21 to loadStage100 keep the offset of one but leave skipPanel alone.
		// loadStage21 loads 22, which Update maps to the atStage2_2 key.
		Application.LoadLevel(22);
	}
	
	public void loadStage22(){
		Application.LoadLevel(23);
	}
	
	public void loadStage23(){
		Application.LoadLevel(24);
	}
	
	public void loadStage24(){
		Application.LoadLevel(25);
	}
	
	public void loadStage25(){
		Application.LoadLevel(26);
	}
	
	public void loadStage26(){
		Application.LoadLevel(27);
	}
	
	public void loadStage27(){
		Application.LoadLevel(28);
	}
	
	public void loadStage28(){
		Application.LoadLevel(29);
	}
	
	public void loadStage29(){
		Application.LoadLevel(30);
	}
	
	public void loadStage30(){
		Application.LoadLevel(31);
	}
	
	public void loadStage31(){
		Application.LoadLevel(32);
	}
	
	public void loadStage32(){
		Application.LoadLevel(33);
	}
	
	public void loadStage33(){
		Application.LoadLevel(34);
	}
	
	public void loadStage34(){
		Application.LoadLevel(35);
	}
	
	public void loadStage35(){
		Application.LoadLevel(36);
	}
	
	public void loadStage36(){
		Application.LoadLevel(37);
	}
	
	public void loadStage37(){
		Application.LoadLevel(38);
	}
	
	public void loadStage38(){
		Application.LoadLevel(39);
	}
	
	public void loadStage39(){
		Application.LoadLevel(40);
	}
	
	public void loadStage40(){
		Application.LoadLevel(41);
	}

	////ADDED STAGES FOR WORLD 3
	
	public void loadStage41(){
		// loadStage41 loads scene 42, whose unlock key in Update is atStage3_2. Method numbers,
		// scene indices and key suffixes all differ, so check the mapping in Update when adding a
		// stage.
		Application.LoadLevel(42);
	}
	
	public void loadStage42(){
		Application.LoadLevel(43);
	}
	
	public void loadStage43(){
		Application.LoadLevel(44);
	}
	
	public void loadStage44(){
		Application.LoadLevel(45);
	}
	
	public void loadStage45(){
		Application.LoadLevel(46);
	}
	
	public void loadStage46(){
		Application.LoadLevel(47);
	}
	
	public void loadStage47(){
		Application.LoadLevel(48);
	}
	
	public void loadStage48(){
		Application.LoadLevel(49);
	}
	
	public void loadStage49(){
		Application.LoadLevel(50);
	}
	
	public void loadStage50(){
		Application.LoadLevel(51);
	}
	
	public void loadStage51(){
		Application.LoadLevel(52);
	}
	
	public void loadStage52(){
		Application.LoadLevel(53);
	}
	
	public void loadStage53(){
		Application.LoadLevel(54);
	}
	
	public void loadStage54(){
		Application.LoadLevel(55);
	}
	
	public void loadStage55(){
		Application.LoadLevel(56);
	}
	
	public void loadStage56(){
		Application.LoadLevel(57);
	}
	
	public void loadStage57(){
		Application.LoadLevel(58);
	}
	
	public void loadStage58(){
		Application.LoadLevel(59);
	}
	
	public void loadStage59(){
		Application.LoadLevel(60);
	}
	
	public void loadStage60(){
		Application.LoadLevel(61);
	}


////ADDED STAGES FOR WORLD 4

	public void loadStage61(){
		// loadStage61 loads scene 62, which Update records under atStage4_2.
		Application.LoadLevel(62);
	}
	
	public void loadStage62(){
		Application.LoadLevel(63);
	}
	
	public void loadStage63(){
		Application.LoadLevel(64);
	}
	
	public void loadStage64(){
		Application.LoadLevel(65);
	}
	
	public void loadStage65(){
		Application.LoadLevel(66);
	}
	
	public void loadStage66(){
		Application.LoadLevel(67);
	}
	
	public void loadStage67(){
		Application.LoadLevel(68);
	}
	
	public void loadStage68(){
		Application.LoadLevel(69);
	}
	
	public void loadStage69(){
		Application.LoadLevel(70);
	}
	
	public void loadStage70(){
		Application.LoadLevel(71);
	}
	
	public void loadStage71(){
		Application.LoadLevel(72);
	}
	
	public void loadStage72(){
		Application.LoadLevel(73);
	}
	
	public void loadStage73(){
		Application.LoadLevel(74);
	}
	
	public void loadStage74(){
		Application.LoadLevel(75);
	}
	
	public void loadStage75(){
		Application.LoadLevel(76);
	}
	
	public void loadStage76(){
		Application.LoadLevel(77);
	}
	
	public void loadStage77(){
		Application.LoadLevel(78);
	}
	
	public void loadStage78(){
		Application.LoadLevel(79);
	}
	
	public void loadStage79(){
		Application.LoadLevel(80);
	}
	
	public void loadStage80(){
		Application.LoadLevel(81);
	}

////ADDED STAGES FOR WORLD 5
	
	public void loadStage81(){
		// loadStage81 loads scene 82, which Update records under atStage5_2.
		Application.LoadLevel(82);
	}
	
	public void loadStage82(){
		Application.LoadLevel(83);
	}
	
	public void loadStage83(){
		Application.LoadLevel(84);
	}
	
	public void loadStage84(){
		Application.LoadLevel(85);
	}
	
	public void loadStage85(){
		Application.LoadLevel(86);
	}
	
	public void loadStage86(){
		Application.LoadLevel(87);
	}
	
	public void loadStage87(){
		Application.LoadLevel(88);
	}
	
	public void loadStage88(){
		Application.LoadLevel(89);
	}
	
	public void loadStage89(){
		Application.LoadLevel(90);
	}
	
	public void loadStage90(){
		Application.LoadLevel(91);
	}
	
	public void loadStage91(){
		Application.LoadLevel(92);
	}
	
	public void loadStage92(){
		Application.LoadLevel(93);
	}
	
	public void loadStage93(){
		Application.LoadLevel(94);
	}
	
	public void loadStage94(){
		Application.LoadLevel(95);
	}
	
	public void loadStage95(){
		Application.LoadLevel(96);
	}
	
	public void loadStage96(){
		Application.LoadLevel(97);
	}
	
	public void loadStage97(){
		Application.LoadLevel(98);
	}
	
	public void loadStage98(){
		Application.LoadLevel(99);
	}
	
	public void loadStage99(){
		Application.LoadLevel(100);
	}
	
	public void loadStage100(){
		// Loads scene 101, which has no unlock block in Update.
		Application.LoadLevel(101);
	}




    ////ADDED STAGES FOR WORLD 6

    public void loadStage101()
    {
        // From loadStage101 the offset becomes 63: loadStage101 loads 164, and loadStage120 loads
        // 183. This offset matches the index range of the last group in Update.
        Application.LoadLevel(164);
    }

    public void loadStage102()
    {
        Application.LoadLevel(165);
    }

    public void loadStage103()
    {
        Application.LoadLevel(166);
    }

    public void loadStage104()
    {
        Application.LoadLevel(167);
    }
    public void loadStage105()
    {
        Application.LoadLevel(168);
    }
    public void loadStage106()
    {
        Application.LoadLevel(169);
    }
    public void loadStage107()
    {
        Application.LoadLevel(170);
    }
    public void loadStage108()
    {
        Application.LoadLevel(171);
    }
    public void loadStage109()
    {
        Application.LoadLevel(172);
    }
    public void loadStage110()
    {
        Application.LoadLevel(173);
    }
    public void loadStage111()
    {
        Application.LoadLevel(174);
    }

    public void loadStage112()
    {
        Application.LoadLevel(175);
    }
    public void loadStage113()
    {
        Application.LoadLevel(176);
    }
    public void loadStage114()
    {
        Application.LoadLevel(177);
    }
    public void loadStage115()
    {
        Application.LoadLevel(178);
    }
    public void loadStage116()
    {
        Application.LoadLevel(179);
    }
    public void loadStage117()
    {
        Application.LoadLevel(180);
    }
    public void loadStage118()
    {
        Application.LoadLevel(181);
    }
    public void loadStage119()
    {
        Application.LoadLevel(182);
    }
    public void loadStage120()
    {
        // Scene 183 is the one index in this range without an unlock block in Update.
        Application.LoadLevel(183);
    }

    ///////Exit Stage
    void ExitTheGame()
    {
        // Private, and reached only through the Invoke string in exitGame, so renaming it breaks
        // that call without a compile error. Application.Quit has no effect when running inside
        // the editor.
        Application.Quit();
    }
    /// <summary>
    /// Sends a message by name to the object that Start looked up, then schedules the quit seven
    /// seconds later, so the message's receiver runs before the application exits. If Start found
    /// nothing, CBPersistentObject is null, the SendMessage call throws, and ExitTheGame is never
    /// scheduled.
    /// </summary>
    public void exitGame(){
        //call chartboost
        CBPersistentObject.SendMessage("ShowChartboostAd");
		Invoke("ExitTheGame", 7f);
	}

	/// <summary>
	/// Loads scene index 1 and then broadcasts a TrackEvent message to the object named
	/// FlurryPersistantObject and its children. Application.LoadLevel switches scenes only after
	/// the current frame, so the broadcast still runs. If no active object has that name, Find
	/// returns null and the broadcast line throws, though the scene load has already been
	/// requested.
	/// </summary>
	public void loadMain(){
		Application.LoadLevel(1);
        GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Player started YES2");
		
	}

	/// <summary>
	/// Each loadMainComplete method loads scene 1 and sets the matching static toWorld lock flag on
	/// MenuScript. The flag is static, so it survives the scene switch, and setting it after the
	/// LoadLevel call still happens before the new scene starts. This class only ever sets these
	/// flags to true.
	/// </summary>
	public void loadMainComplete(){
		Application.LoadLevel(1);
		MenuScript.toWorld1lock = true; 
	}

	public void loadMainComplete2(){
		Application.LoadLevel(1);
		MenuScript.toWorld2lock = true;
	}

	public void loadMainComplete3(){
		Application.LoadLevel(1);
		MenuScript.toWorld3lock = true;
	}

	public void loadMainComplete4(){
		Application.LoadLevel(1);
		MenuScript.toWorld4lock = true;
	}
	public void loadMainComplete5(){
		Application.LoadLevel(1);
		MenuScript.toWorld5lock = true;
	}
	public void loadMainComplete6(){
		Application.LoadLevel(1);
        MenuScript.toWorld6lock = true;
	}

	/// <summary>
	/// All six setters write the same finishedWorld key, so the last call wins. Calling
	/// setFinishWorldInt2 after setFinishWorldInt5 leaves 2 stored, not the higher world.
	/// </summary>
	public void setFinishWorldInt1(){
		PlayerPrefs.SetInt("finishedWorld", 1);
	}

	public void setFinishWorldInt2(){
		PlayerPrefs.SetInt("finishedWorld", 2);
	}

	public void setFinishWorldInt3(){
		PlayerPrefs.SetInt("finishedWorld", 3);
	}

	public void setFinishWorldInt4(){
		PlayerPrefs.SetInt("finishedWorld", 4);
	}

	public void setFinishWorldInt5(){
		PlayerPrefs.SetInt("finishedWorld", 5);
	}

	public void setFinishWorldInt6(){
		PlayerPrefs.SetInt("finishedWorld", 6);
	}

	/// <summary>
	/// Sets the static flag before the load, the reverse of the loadMainComplete methods. Both
	/// orders take effect, because the flag lives outside the scene being replaced.
	/// </summary>
	public void toMainWorldScreen(){
		MenuScript.toMainWorldScreen = true;
		Application.LoadLevel(1);
	}


	/// <summary>
	/// Reloads the scene index held in currentStage. Both branches of the objectiveStars test make
	/// the same call, so the star objective does not change which scene loads.
	/// </summary>
	public void restart(){
        if (playerControls.objectiveStars == 0)
        {
			
			Application.LoadLevel(currentStage);
        }
        else {
			Application.LoadLevel(currentStage);
		}
	}
	
	/// <summary>
	/// Advances by raw build index instead of through the loadStage tables: from scene 20 it loads
	/// 21, from 100 it loads 101 rather than 164, and from 182 it loads 183. buySkip calls it
	/// through Invoke by name, so the name must stay as is.
	/// </summary>
	public void next(){
		currentStage++;
		Application.LoadLevel(currentStage);
	}

	/// <summary>
	/// Loads fixed index 102. Unlike the other launchers below, it broadcasts no tracking event.
	/// </summary>
	public void GameSelectionScreen(){
		Application.LoadLevel(102);
	}

	/// <summary>
	/// The broadcast runs before LoadLevel. If FlurryPersistantObject is not found, the
	/// NullReferenceException ends the method and scene 103 is never loaded.
	/// </summary>
	public void GeoHeroGame(){
		GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Player started Geometry Hero Jump");
		Application.LoadLevel(103);
	}

    /// <summary>
    /// Same order as GeoHeroGame: the tracking broadcast must succeed before scene 224 is
    /// requested.
    /// </summary>
    public void LepGame()
    {
        GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Player started Lep Platform Game");
        Application.LoadLevel(224);
    }

	/// <summary>
	/// Adds 10000 to the stored stars count on each call, so 500 becomes 10500. An absent key reads
	/// as 0, so the first call stores 10000. The addition uses unchecked int arithmetic, so a count
	/// within 10000 of int.MaxValue wraps to a negative number.
	/// </summary>
	public void StarCheat(){
		int stars = PlayerPrefs.GetInt("stars");
		stars += 10000;
		PlayerPrefs.SetInt("stars", stars);
	}

	/// <summary>
	/// Both the store name and the page address come from PlayerPrefs, and this class never writes
	/// the appstore or moreGamesPage keys. The store value is compared case-sensitively against
	/// three fixed strings. Any other value is only written to the log, and no page opens.
	/// </summary>
	public void moreGames(){
		if(PlayerPrefs.GetString("appstore") == "google"){
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_googlePlay"));
		}
		else if(PlayerPrefs.GetString("appstore") == "amazon"){
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_amazon"));
		}
		else if(PlayerPrefs.GetString("appstore") == "ios"){
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
		}
		else
			Debug.Log(PlayerPrefs.GetString("appstore"));
	}

	/// <summary>
	/// Same dispatch as moreGames, but it reads the rateGameLink keys instead. Stored values that
	/// differ only in letter case from the three names also end in the log branch.
	/// </summary>
	public void rateGames(){
		if(PlayerPrefs.GetString("appstore") == "google"){
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
		}
		else if(PlayerPrefs.GetString("appstore") == "amazon"){
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
		}
		else if(PlayerPrefs.GetString("appstore") == "ios"){
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
		}
		else
			Debug.Log(PlayerPrefs.GetString("appstore"));
	}

	///fer Skipping the STAGE/LEVEL
	public void buySkip(){
		// Costs 30 stars. With 45 stored, 15 remain and next is invoked half a second later. With
		// 29 stored, nothing is deducted and the message panel appears. The else if test is the
		// exact complement of the first, so exactly one branch runs.
		if(PlayerPrefs.GetInt("stars") >= 30){
			// Printed before the assignment below, so it logs the value skipping had before this
			// purchase.
			print ("SKIPPING IS NOW :" + skipping);
			// Set before next fires so that Update, in the frames before the scene change, writes
			// the current scene's unlock key as if the win panel were up. This happens only if
			// stageLock is still false.
			skipping = true;
			int stars = PlayerPrefs.GetInt("stars");
			stars -= 30;
			PlayerPrefs.SetInt("stars", stars);
			// Invoke finds next by its name string. The half-second gap leaves frames in which
			// Update records the skip. Each further tap during that gap takes another 30 stars and
			// schedules another call to next.
			Invoke ("next", 0.5f);
		}
		else if(PlayerPrefs.GetInt("stars") < 30){
			print ("Not Enough Stars");
			messagePanel.IsVisible = true;
			// Schedules the hide two seconds out. A second tap within that time schedules a second
			// hide, and the earlier one can close the panel shown by the later tap before its two
			// seconds are up.
			Invoke ("messageUpdate", 2);
		}
	}

	/// <summary>
	/// Target of the Invoke string in buySkip. Renaming it without changing that string leaves the
	/// message panel visible.
	/// </summary>
	public void messageUpdate(){
		messagePanel.IsVisible = false;
	}
}

/*
 * Drives an in-level HUD: it shows the saved star total, a tap-to-start prompt, a level title
 * worked out from the loaded build index, and five heart sprites that are hidden as J_Player.lifes
 * falls. A static continues counter drops by one the first time lives reach zero in a scene. When
 * it runs out, it is refilled to 3 and the skip panel is shown. buySkip and buySkipEnd spend 30
 * stars kept in PlayerPrefs. buySkip then loads the next build index; buySkipEnd first records
 * progress through setNextLevel and then loads index 103. setNextLevel turns the current build
 * index into a stage number and raises the saved CJ_atStage key to it, guarded by setStage, which
 * OnEnable clears.
 */
using UnityEngine;

public class CJ_HudMaster : MonoBehaviour {


/// <summary>
/// One sprite per remaining life. Update hides them from Heart_5 downward as J_Player.lifes drops,
/// and nothing in this class makes one visible again.
/// </summary>
public dfSprite Heart_1;
public dfSprite Heart_2;
public dfSprite Heart_3;
public dfSprite Heart_4;
public dfSprite Heart_5;

public dfLabel tapLabel;
public dfLabel levelLabel;

/// <summary>
/// Becomes true on the first click or touch. After that, the input check in Update no longer hides
/// tapLabel.
/// </summary>
public bool started;

public dfPanel message_Panel;
public dfPanel skip_Panel;
public dfLabel starsCounter;


/// <summary>
/// Mirror of the PlayerPrefs key "stars". It is reloaded every frame, so writes elsewhere show up
/// in the counter.
/// </summary>
public int stars;
/// <summary>
/// Build index of the loaded scene, refreshed every frame in Update. setNextLevel reads it, so it
/// holds 0 until the first Update has run.
/// </summary>
public int currentStage;

public bool skipping;
/// <summary>
/// Allows at most one CJ_atStage write per enable of this component. OnEnable clears it, and the
/// first matching block in setNextLevel sets it.
/// </summary>
public bool setStage;
/// <summary>
/// Stops the per-frame death check in Update from taking more than one continue while lives stay at
/// zero. Nothing in this class clears it.
/// </summary>
public bool lostContinue;
/// <summary>
/// Static, so it is shared by every instance and keeps its value across scene loads. next,
/// loadMain, the buy methods and the run-out check all reset it to 3.
/// </summary>
public static int continues = 3;

/// <summary>
/// Exactly one of these is set in Start, from the build index, to choose the level title. If the
/// index falls outside every range, such as 170 or 230, the flags keep whatever value they already
/// had.
/// </summary>
public bool scene_1;
public bool scene_2;
public bool scene_3;
public bool scene_4;
public bool scene_5;

void OnEnable() {
	// Clearing this on every enable lets setNextLevel write progress once again after the object
	// is re-enabled or the scene is reloaded.
	setStage = false;
}

void Start(){
	// PlayerPrefs.GetInt returns 0 when the key has never been saved, so a fresh install shows 0
	// stars.
	stars = PlayerPrefs.GetInt("stars");
	starsCounter.Text = stars.ToString();

	started = false;

	// The build index is turned into both a scene flag and a 1-based number within that scene's
	// block of build indices.
	int currentLevel = Application.loadedLevel;

	
	// This range has no lower bound, so any index up to 123 counts as scene 1. Indices 164 to 183
	// match none of the ranges below.
	if (currentLevel <= 123){
	  scene_1 = true;
	  scene_2 = false;
	  scene_3 = false;
	}
	if (currentLevel >= 124 && currentLevel <= 143) {
	  scene_2 = true;
	  scene_1 = false;
	  scene_3 = false;
	}
	if (currentLevel >= 144 && currentLevel <= 163) {
	  scene_3 = true;
	  scene_2 = false;
	  scene_1 = false;
	}
	if(currentLevel >= 184 && currentLevel <= 203) {
	  scene_4 = true;
	  scene_3 = false;
	  scene_2 = false;
	  scene_1 = false;
	}

	if(currentLevel >= 204 && currentLevel <= 223) {
	  scene_5 = true;
	  scene_4 = false;
	  scene_3 = false;
	  scene_2 = false;
	  scene_1 = false;
	}

	// Each block subtracts the index just before its range. For example, index 110 gives 110 - 103
	// = 7 and the title "Level 1 - 7", and index 190 gives 190 - 183 = 7 and the title "Level 4 -
	// 7".
	if (scene_1){
	  currentLevel = currentLevel - 103;
	  levelLabel.Text = "Level 1 - "+currentLevel.ToString();
	} 
	if (scene_2){
	  currentLevel = currentLevel - 123;
	  levelLabel.Text = "Level 2 - "+currentLevel.ToString();
	} 
	if (scene_3){
	  currentLevel = currentLevel - 143;
	  levelLabel.Text = "Level 3 - "+currentLevel.ToString();
	} 
	if (scene_4){
	  currentLevel = currentLevel - 183;
	  levelLabel.Text = "Level 4 - "+currentLevel.ToString();
	} 
	if (scene_5){
	  currentLevel = currentLevel - 203;
	  levelLabel.Text = "Level 5 - "+currentLevel.ToString();
	} 
}


void Update(){

	// The label is written before stars is re-read, so it shows the value fetched on the previous
	// frame, one frame behind any change.
	starsCounter.Text = stars.ToString();
	stars = PlayerPrefs.GetInt("stars");

	// Kept up to date here so that setNextLevel, which buttons call later, sees the scene that is
	// actually loaded.
	currentStage = Application.loadedLevel;
	// && binds tighter than ||, so this reads as (mouse press and not started) or (at least one
	// touch whose first touch just began and not started). Both branches need started to be false.
	if (Input.GetMouseButtonDown(0) && (!started) || Input.touchCount > 0 && 
		Input.GetTouch(0).phase == TouchPhase.Began && (!started) ){
		tapLabel.IsVisible = false;
		started = true;
	}


	// These checks are independent, not else-if, so a low value hides every heart above it. For
	// example, lifes = 2 hides Hearts 5, 4 and 3 in the same frame.
	if (J_Player.lifes <= 4) {
	  Heart_5.IsVisible = false;
	}

	if (J_Player.lifes <= 3) {
	  Heart_4.IsVisible = false;
	}

	if (J_Player.lifes <= 2) {
	  Heart_3.IsVisible = false;
	}

	if (J_Player.lifes <= 1) {
	  Heart_2.IsVisible = false;
	}

	if (J_Player.lifes <= 0) {
	  Heart_1.IsVisible = false;
	  // Update keeps running while lifes stays at zero. Without this flag, continues would drop by
	  // one every frame instead of once.
	  if (!lostContinue){
	      lostContinue = true;
	      continues -= 1;
	  }
	}
	

	// Worked case: continues starts at 3, and three scenes that each end at zero lives take it to
	// 2, 1, then 0. At 0 it is refilled to 3 and the skip panel opens, so the panel appears on
	// every third loss.
	if (continues <= 0){
	  continues = 3;
	  skip_Panel.IsVisible = true;
	}
}


public void next(){
	// Reset before loading so that the next scene starts with a full set of continues. The field
	// is static and would otherwise carry over.
	continues = 3; 
	// Loads the build index that directly follows the current one. For example, from 130 it loads
	// 131, which Start titles "Level 2 - 8".
	int thisLevel = Application.loadedLevel;
	thisLevel++;
	Application.LoadLevel(thisLevel);
	print("Current level is " + thisLevel);
}

public void loadMain() {
	continues = 3;
	// Index 103 is the same base that Start subtracts for level-1 titles, so this loads the scene
	// just before the first level-1 index.
	Application.LoadLevel(103);
}

public void messageUpdate(){
	// Called by Invoke two seconds after a failed purchase, which hides the "not enough stars"
	// panel again.
	message_Panel.IsVisible = false;
}

public void buySkip(){
	// The cost is 30 stars. The check and the later deduction both read PlayerPrefs directly
	// rather than the cached stars field, so a balance written that same frame still counts.
	if (PlayerPrefs.GetInt("stars") >= 30) {
	  // This logs the value of skipping before it is set, so the first purchase prints False.
	  print("SKIPPING IS NOW :" + skipping);
	  skipping = true;
	  int numberStars = PlayerPrefs.GetInt("stars");
	  numberStars = numberStars - 30;
	  PlayerPrefs.SetInt("stars", numberStars);
	  // The half-second delay lets the deduction and the HUD update happen before next loads the
	  // following build index.
	  Invoke("next",0.5f);
	  continues = 3;
	} else if (PlayerPrefs.GetInt("stars") < 30) {
	  print("Not Enough Stars");
	  message_Panel.IsVisible = true;
	  // The panel stays up for 2 seconds before messageUpdate hides it. Repeated failed taps
	  // schedule more hide calls, but each one only hides the panel.
	  Invoke("messageUpdate", 2);
	}
}

/// <summary>
/// Same 30-star purchase as buySkip, except that it records the cleared stage and returns to index
/// 103 instead of moving on to the next index.
/// </summary>
public void buySkipEnd(){
	if (PlayerPrefs.GetInt("stars") >= 30) {
	  print("SKIPPING IS NOW :" + skipping);
	  skipping = true;
	  int numberStars = PlayerPrefs.GetInt("stars");
	  numberStars = numberStars - 30;
	  PlayerPrefs.SetInt("stars", numberStars);
	  // This must run before loadMain fires, because it reads currentStage from the scene that is
	  // still loaded, and loadMain reloads this component.
	  setNextLevel();
	  Invoke("loadMain",0.5f);
	  continues = 3;
	} else if (PlayerPrefs.GetInt("stars") < 30) {
	  print("Not Enough Stars");
	  message_Panel.IsVisible = true;
	  Invoke("messageUpdate", 2);
	}
}

/// <summary>
/// Turns the current build index into a stage number and stores it in CJ_atStage only when it is
/// higher than the stored value, so progress never goes down. Indices 105 to 163 map to index - 102
/// (105 gives 3, 163 gives 61), and 184 to 222 map to index - 122 (184 gives 62, 222 gives 100).
/// Indices with no block below leave the key unchanged.
/// </summary>
public void setNextLevel(){

	// Every block has the same shape: claim setStage, read the key (0 if it was never saved), and
	// write the new stage only if the stored value is below it. For example, stored 7 at index 105
	// is left alone, while stored 2 becomes 3.
	if(currentStage == 105 && !setStage){
	  setStage = true;

	  // Reading the value inside the block, after claiming setStage, means a second call during
	  // the same enable does nothing, even though the stage check would still match.
	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 2) {
	      PlayerPrefs.SetInt("CJ_atStage",3);
	  }
	}

	if(currentStage == 106 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 3) {
	      PlayerPrefs.SetInt("CJ_atStage",4);
	  }
	}

	if(currentStage == 107 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 4) {
	      PlayerPrefs.SetInt("CJ_atStage",5);
	  }
	}

	if(currentStage == 108 && !setStage){
	  setStage = true;


	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 5) {
	      PlayerPrefs.SetInt("CJ_atStage",6);
	  }
	}

	if(currentStage == 109 && !setStage){
	  setStage = true;


	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 6) {
	      PlayerPrefs.SetInt("CJ_atStage",7);
	  }
	}

	if(currentStage == 110 && !setStage){
	  setStage = true;


	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 7) {
	      PlayerPrefs.SetInt("CJ_atStage",8);
	  }
	}
	if(currentStage == 111 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 8) {
	      PlayerPrefs.SetInt("CJ_atStage",9);
	  }
	}

	if(currentStage == 112 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 9) {
	      PlayerPrefs.SetInt("CJ_atStage",10);
	  }
	}

	if(currentStage == 113 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 10) {
	      PlayerPrefs.SetInt("CJ_atStage",11);
	  }
	}

	if(currentStage == 114 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 11) {
	      PlayerPrefs.SetInt("CJ_atStage",12);
	  }
	}

	if(currentStage == 115 && !setStage){
	  setStage = true;
	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 12) {
	      PlayerPrefs.SetInt("CJ_atStage",13);
	  }
	}

	if(currentStage == 116 && !setStage){
	  setStage = true;

		int number = PlayerPrefs.GetInt("CJ_atStage");

		if (number <= 13) {
		    PlayerPrefs.SetInt("CJ_atStage",14);
		}
	}

	if(currentStage == 117 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 14) {
	      PlayerPrefs.SetInt("CJ_atStage",15);
	  }
	}

	if(currentStage == 118 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 15) {
	      PlayerPrefs.SetInt("CJ_atStage",16);
	  }
	}

	if(currentStage == 119 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 16) {
	      PlayerPrefs.SetInt("CJ_atStage",17);
	  }
	}

	if(currentStage == 120 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 17) {
	      PlayerPrefs.SetInt("CJ_atStage",18);
	  }
	}
	if(currentStage == 121 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 18) {
	      PlayerPrefs.SetInt("CJ_atStage",19);
	  }
	}

	if(currentStage == 122 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 19) {
	      PlayerPrefs.SetInt("CJ_atStage",20);
	  }
	}

	// Index 123 is the last level-1 index in Start's ranges and gives stage 21. The next block
	// continues the count at 22.
	if(currentStage == 123 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 20) {
	      PlayerPrefs.SetInt("CJ_atStage",21);
	  }

	}
//level 2
	if(currentStage == 124 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  // Level-2 indices start at 124 and still use the offset of 102. For example, 124 gives 22,
	  // directly after level 1's 21.
	  if (number <= 21) {
	      PlayerPrefs.SetInt("CJ_atStage",22);
	  }
	}

	if(currentStage == 125 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 22) {
	      PlayerPrefs.SetInt("CJ_atStage",23);
	  }
	}
	if(currentStage == 126 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 23) {
	      PlayerPrefs.SetInt("CJ_atStage",24);
	  }
	}

	if(currentStage == 127 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 24) {
	      PlayerPrefs.SetInt("CJ_atStage",25);
	  }
	}

	if(currentStage == 128 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  // The logged value is the stored stage before any update, not the one about to be written.
	  print("Setting Current level number to : " + number);
	  if (number <= 25) {
	      PlayerPrefs.SetInt("CJ_atStage",26);
	  }
	}

	if(currentStage == 129 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 26) {
	      PlayerPrefs.SetInt("CJ_atStage",27);
	  }
	}

	if(currentStage == 130 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 27) {
	      PlayerPrefs.SetInt("CJ_atStage",28);
	  }
	}

	if(currentStage == 131 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 28) {
	      PlayerPrefs.SetInt("CJ_atStage",29);
	  }
	}

	if(currentStage == 132 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 29) {
	      PlayerPrefs.SetInt("CJ_atStage",30);
	  }
	}

	if(currentStage == 133 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 30) {
	      PlayerPrefs.SetInt("CJ_atStage",31);
	  }
	}
	if(currentStage == 134 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 31) {
	      PlayerPrefs.SetInt("CJ_atStage",32);
	  }
	}

	if(currentStage == 135 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 32) {
	      PlayerPrefs.SetInt("CJ_atStage",33);
	  }
	}

	if(currentStage == 136 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 33) {
	      PlayerPrefs.SetInt("CJ_atStage",34);
	  }
	}

	if(currentStage == 137 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 34) {
	      PlayerPrefs.SetInt("CJ_atStage",35);
	  }
	}

	if(currentStage == 138 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 35) {
	      PlayerPrefs.SetInt("CJ_atStage",36);
	  }
	}

	if(currentStage == 139 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 36) {
	      PlayerPrefs.SetInt("CJ_atStage",37);
	  }
	}

	if(currentStage == 140 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 37) {
	      PlayerPrefs.SetInt("CJ_atStage",38);
	  }
	}

	if(currentStage == 141 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 38) {
	      PlayerPrefs.SetInt("CJ_atStage",39);
	  }
	}

	if(currentStage == 142 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 39) {
	      PlayerPrefs.SetInt("CJ_atStage",40);
	  }
	}

	if(currentStage == 143 && !setStage){
	  setStage = true;

	  // 143 - 102 = 41, the last stage before the level-3 blocks begin at 42.
	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 40) {
	      PlayerPrefs.SetInt("CJ_atStage",41);
	  }

	}
//level 3
	if(currentStage == 144 && !setStage){
	  setStage = true;

	  // Level-3 indices 144 to 163 keep the offset of 102, giving stages 42 to 61.
	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 41) {
	      PlayerPrefs.SetInt("CJ_atStage",42);
	  }
	}

	if(currentStage == 145 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 42) {
	      PlayerPrefs.SetInt("CJ_atStage",43);
	  }
	}
	if(currentStage == 146 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 43) {
	      PlayerPrefs.SetInt("CJ_atStage",44);
	  }
	}

	if(currentStage == 147 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 44) {
	      PlayerPrefs.SetInt("CJ_atStage",45);
	  }
	}

	if(currentStage == 148 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 45) {
	      PlayerPrefs.SetInt("CJ_atStage",46);
	  }
	}

	if(currentStage == 149 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  print("Setting Current level number to : " + number);
	  if (number <= 46) {
	      PlayerPrefs.SetInt("CJ_atStage",47);
	  }
	}

	if(currentStage == 150 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 47) {
	      PlayerPrefs.SetInt("CJ_atStage",48);
	  }
	}

	if(currentStage == 151 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 48) {
	      PlayerPrefs.SetInt("CJ_atStage",49);
	  }
	}

	if(currentStage == 152 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 49) {
	      PlayerPrefs.SetInt("CJ_atStage",50);
	  }
	}

	if(currentStage == 153 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 50) {
	      PlayerPrefs.SetInt("CJ_atStage",51);
	  }
	}

	if(currentStage == 154 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 51) {
	      PlayerPrefs.SetInt("CJ_atStage",52);
	  }
	}

	if(currentStage == 155 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 52) {
	      PlayerPrefs.SetInt("CJ_atStage",53);
	  }
	}

	if(currentStage == 156 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 53) {
	      PlayerPrefs.SetInt("CJ_atStage",54);
	  }
	}

	if(currentStage == 157 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 54) {
	      PlayerPrefs.SetInt("CJ_atStage",55);
	  }
	}
	if(currentStage == 158 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 55) {
	      PlayerPrefs.SetInt("CJ_atStage",56);
	  }
	}

	if(currentStage == 159 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 56) {
	      PlayerPrefs.SetInt("CJ_atStage",57);
	  }
	}

	if(currentStage == 160 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 57) {
	      PlayerPrefs.SetInt("CJ_atStage",58);
	  }
	}

	if(currentStage == 161 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 58) {
	      PlayerPrefs.SetInt("CJ_atStage",59);
	  }
	}

	if(currentStage == 162 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 59) {
	      PlayerPrefs.SetInt("CJ_atStage",60);
	  }
	}

	if(currentStage == 163 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  // Stage 61 is the highest value reachable from the first three title ranges. Build indices
	  // 164 to 183 have no blocks, so the count resumes at 184.
	  if (number <= 60) {
	      PlayerPrefs.SetInt("CJ_atStage",61);
	  }
	}
	//LEVEL 4
	if(currentStage == 184 && !setStage){
	  setStage = true;

	  // From index 184 the offset becomes 122, so stages stay consecutive across the gap: 184 -
	  // 122 = 62, following 61.
	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 61) {
	      PlayerPrefs.SetInt("CJ_atStage",62);
	  }
	}
	if(currentStage == 185 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 62) {
	      PlayerPrefs.SetInt("CJ_atStage",63);
	  }
	}

	if(currentStage == 186 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 63) {
	      PlayerPrefs.SetInt("CJ_atStage",64);
	  }
	}

	if(currentStage == 187 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 64) {
	      PlayerPrefs.SetInt("CJ_atStage",65);
	  }
	}

	if(currentStage == 188 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 65) {
	      PlayerPrefs.SetInt("CJ_atStage",66);
	  }
	}

	if(currentStage == 189 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  // As in the other logging blocks, this prints the value read before the comparison, so a
	  // replayed stage shows its higher saved number.
	  print("Setting Current level number to : " + number);
	  if (number <= 66) {
	      PlayerPrefs.SetInt("CJ_atStage",67);
	  }
	}

	if(currentStage == 190 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 67) {
	      PlayerPrefs.SetInt("CJ_atStage",68);
	  }
	}

	if(currentStage == 191 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 68) {
	      PlayerPrefs.SetInt("CJ_atStage",69);
	  }
	}

	if(currentStage == 192 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 69) {
	      PlayerPrefs.SetInt("CJ_atStage",70);
	  }
	}

	if(currentStage == 193 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 70) {
	      PlayerPrefs.SetInt("CJ_atStage",71);
	  }
	}

	if(currentStage == 194 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 71) {
	      PlayerPrefs.SetInt("CJ_atStage",72);
	  }
	}

	if(currentStage == 195 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 72) {
	      PlayerPrefs.SetInt("CJ_atStage",73);
	  }
	}

	if(currentStage == 196 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 73) {
	      PlayerPrefs.SetInt("CJ_atStage",74);
	  }
	}

	if(currentStage == 197 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 74) {
	      PlayerPrefs.SetInt("CJ_atStage",75);
	  }
	}

	if(currentStage == 198 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 75) {
	      PlayerPrefs.SetInt("CJ_atStage",76);
	  }
	}
	if(currentStage == 199 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 76) {
	      PlayerPrefs.SetInt("CJ_atStage",77);
	  }
	}

	if(currentStage == 200 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 77) {
	      PlayerPrefs.SetInt("CJ_atStage",78);
	  }
	}

	if(currentStage == 201 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 78) {
	      PlayerPrefs.SetInt("CJ_atStage",79);
	  }
	}

	if(currentStage == 202 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 79) {
	      PlayerPrefs.SetInt("CJ_atStage",80);
	  }
	}

	if(currentStage == 203 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  // 203 - 122 = 81, the final level-4 stage. Level 5 continues at 82 with the same offset.
	  if (number <= 80) {
	      PlayerPrefs.SetInt("CJ_atStage",81);
	  }
	}

//LEVEL5
	if(currentStage == 204 && !setStage){
	  setStage = true;

	  // Level-5 indices 204 to 222 give stages 82 to 100, under the same rule of raising only,
	  // never lowering.
	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 81) {
	      PlayerPrefs.SetInt("CJ_atStage",82);
	  }
	}

	if(currentStage == 205 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 82) {
	      PlayerPrefs.SetInt("CJ_atStage",83);
	  }
	}

	if(currentStage == 206 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 83) {
	      PlayerPrefs.SetInt("CJ_atStage",84);
	  }
	}

	if(currentStage == 207 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 84) {
	      PlayerPrefs.SetInt("CJ_atStage",85);
	  }
	}

	if(currentStage == 208 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  print("Setting Current level number to : " + number);
	  if (number <= 85) {
	      PlayerPrefs.SetInt("CJ_atStage",86);
	  }
	}

	if(currentStage == 209 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 86) {
	      PlayerPrefs.SetInt("CJ_atStage",87);
	  }
	}

	if(currentStage == 210 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 87) {
	      PlayerPrefs.SetInt("CJ_atStage",88);
	  }
	}

	if(currentStage == 211 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 88) {
	      PlayerPrefs.SetInt("CJ_atStage",89);
	  }
	}

	if(currentStage == 212 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 89) {
	      PlayerPrefs.SetInt("CJ_atStage",90);
	  }
	}

	if(currentStage == 213 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 90) {
	      PlayerPrefs.SetInt("CJ_atStage",91);
	  }
	}

	if(currentStage == 214 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 91) {
	      PlayerPrefs.SetInt("CJ_atStage",92);
	  }
	}

	if(currentStage == 215 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 92) {
	      PlayerPrefs.SetInt("CJ_atStage",93);
	  }
	}

	if(currentStage == 216 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 93) {
	      PlayerPrefs.SetInt("CJ_atStage",94);
	  }
	}
	if(currentStage == 217 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 94) {
	      PlayerPrefs.SetInt("CJ_atStage",95);
	  }
	}

	if(currentStage == 218 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 95) {
	      PlayerPrefs.SetInt("CJ_atStage",96);
	  }
	}

	if(currentStage == 219 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 96) {
	      PlayerPrefs.SetInt("CJ_atStage",97);
	  }
	}

	if(currentStage == 220 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 97) {
	      PlayerPrefs.SetInt("CJ_atStage",98);
	  }
	}

	if(currentStage == 221 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  if (number <= 98) {
	      PlayerPrefs.SetInt("CJ_atStage",99);
	  }
	}
	if(currentStage == 222 && !setStage){
	  setStage = true;

	  int number = PlayerPrefs.GetInt("CJ_atStage");
	  // Index 222 is the highest index handled and writes stage 100. Index 223, which Start still
	  // titles "Level 5 - 20", falls through every block and leaves CJ_atStage as it was.
	  if (number <= 99) {
	      PlayerPrefs.SetInt("CJ_atStage",100);
	  }
	}
}
}

/*
 * Runs a level's HUD and play state. Start resets the per-level counters and the Lep_Ammo and
 * stars preferences, collects tagged enemies, coins and ammo packs, and schedules the opening
 * fade. Update reads the preferences into labels each frame and shows keys, hearts and the shoot
 * button from the static counters. Once died or win is set, it fades in the matching panel and
 * disables the player script. Player code reaches it through SendMessage (beenHit, AddCoin,
 * haveWon, haveDied), and other classes read the static lifes and ammo.
 */
using UnityEngine;

public class lep_inGameUI : MonoBehaviour {
	public GameObject doorScript;
	
	public GameObject[] enemys;
	public GameObject[] enemys2;
	public GameObject[] ammoPacks;
	public GameObject[] coins;

	public bool completeLevel;

	public dfPanel startingPanel;
	public dfPanel GO_Panel;
	public dfPanel WIN_Panel;
	public dfSprite topBlackBG;
	public dfSprite bottomBlackBG;
	public dfLabel stageText;

	public bool lastStage;
	
	private bool started;
	private bool win;
	private bool died;
	private bool hasFaded;
	private bool startInvoke;
	
	public MonoBehaviour playerScript;

	public static int key = 0;
	public static int ammo = 0;
	public static int lifes = 3;
	public static int continues = 3;
	public static int gems = 0;

    public static bool lastLife;

    private int stars;
	
	public int lvl;

	public dfSprite heart1;
	public dfSprite heart2;
	public dfSprite heart3;

	public dfSprite key_1;
	public dfSprite key_2;

	public dfButton star;
	public dfButton star2;
	public dfButton star3;

	public dfLabel starsCounter;
	public dfLabel ammoCounter;
	public dfLabel gemCounter;
	public dfLabel continuesCounter;

	public dfLabel GOLifeCounter;

	public bool[] worldIs;

	public bool cheat;

	public bool enemysResetOnPlayerDeath;
	public bool coinsResetOnPlayerDeath;
	public bool ammoPacksResetOnPlayerDeath;

	public dfButton normalGunButton;

	void Start () {

		// The interstitial is requested at start so that Ads, called from pause, can show it once
		// it has loaded.
		AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		// Zeroing both preferences keeps ammo and stars from carrying into the next level. Update
		// reads them back every frame.
		PlayerPrefs.SetInt("stars", 0);
		PlayerPrefs.SetInt("Lep_Ammo", 0);

		// After 1.5 seconds, hasFadedPanel lets Update start fading out the black bars and the
		// stage text.
		Invoke ("hasFadedPanel", 1.5f);
		Time.timeScale = 1;

		// The player's controllerScript is held as a MonoBehaviour so it can be enabled, disabled
		// and sent messages.
		playerScript = GameObject.FindGameObjectWithTag ("Player").GetComponent<controllerScript>();
		playerScript.enabled = true;

		lastLife = false;

		// FindGameObjectsWithTag returns only active objects, so anything already inactive at
		// Start is left out of the later reset loops.
		enemys = GameObject.FindGameObjectsWithTag ("Enemy");
		enemys2 = GameObject.FindGameObjectsWithTag ("Enemy2");
		ammoPacks = GameObject.FindGameObjectsWithTag ("Ammo");
		coins = GameObject.FindGameObjectsWithTag ("Coin");
        ammo = PlayerPrefs.GetInt("Lep_Ammo");

		doorScript = GameObject.FindGameObjectWithTag ("Goal");
		key = 0;
		gems = 0;
		// lifes is static and survives scene loads, so it is set back to 3 here. continues is not
		// reset, so its count carries across restartStage reloads.
		lifes = 3;
		// The label is the build index minus one, so a scene at index 2 is labelled Level 1.
		lvl = Application.loadedLevel - 1;
		stageText.Text = "Level " + lvl;
		GOLifeCounter.Text = "Level " + lvl;
	}

	void Update () {
		stars = PlayerPrefs.GetInt ("stars");
        ammo = PlayerPrefs.GetInt("Lep_Ammo");
		starsCounter.Text = stars.ToString ();
		ammoCounter.Text = ammo.ToString ();
		gemCounter.Text = gems.ToString ();
		continuesCounter.Text = continues.ToString ();
	
		// An inspector toggle: in a single frame it adds 5000 stars, sets ammo to 10000 and clears
		// itself.
		if (cheat) {
			cheat = false;
			stars += 5000;
			PlayerPrefs.SetInt ("stars", stars);
			PlayerPrefs.SetInt("Lep_Ammo", 10000);
		}
			
		if (key >= 1) {
			key_1.IsVisible = true;
		}
		
		if (key >= 2) {
			key_2.IsVisible = true;
		}
		
		// Negative key counts are clamped to 0, and both key icons are hidden.
		if (key <= 0) {
			key = 0;
			key_1.IsVisible = false;
			key_2.IsVisible = false;
		}

		if (ammo <= 0) {
			normalGunButton.IsVisible = false;
		}

		if(ammo>0){
			normalGunButton.IsVisible = true;
		}

		// Anything above 3 is clamped. For example, AddLife at full health gives 4, and this
		// branch puts it back to 3.
		if (lifes >= 3) {
			lifes = 3;
			heart3.Opacity = 1;
			heart2.Opacity = 1;
			heart1.Opacity = 1;
			lastLife = false;
		}

		if (lifes == 2) {
			heart3.Opacity = .5f;
			heart2.Opacity = 1;
			heart1.Opacity = 1;
			lastLife = false;
		}

		// lastLife is true only when exactly one life remains.
		if (lifes == 1) {
			heart1.Opacity = 1;
			heart2.Opacity = .5f;
			heart3.Opacity = .5f;
			lastLife = true;

		}

		// Reaching zero lives sets died once. haveDied can also set it, and the game-over branch
		// below then runs every frame.
		if (lifes <= 0 && died == false) {
			died = true;
			heart1.Opacity = .5f;
			heart2.Opacity = .5f;
			heart3.Opacity = .5f;
		}

		if (died) {
			disablePlayerScript ();
			GO_Panel.IsVisible = true;
			// The opacity rises by about 1 per second at normal time scale.
			GO_Panel.Opacity += 1 * Time.deltaTime;
		}

		if (win) {
			disablePlayerScript ();
			WIN_Panel.IsVisible = true;
			WIN_Panel.Opacity += 1 * Time.deltaTime;

			// The stars shown follow gems: 3 or more lights all three, and 0 leaves the buttons
			// unchanged.
			if (gems >= 3) {
				star_3 ();
			}
			if (gems == 2) {
				star_2 ();
			}
			if (gems == 1) {
				star_1 ();
			}
		}

		// After hasFadedPanel, the bars and text fade out, and startInvoke makes sure hasStarted
		// is scheduled only once, two seconds later.
		if (hasFaded && started == false) {
			topBlackBG.Opacity -= 1 * Time.deltaTime;
			bottomBlackBG.Opacity -= 1 * Time.deltaTime;
			stageText.Opacity -= 1 * Time.deltaTime;

			if (startInvoke == false) {
				startInvoke = true;
				Invoke ("hasStarted", 2);
			}
		}
	}
	
	public void next () {
		if (lastStage == false) {
			PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
			Application.LoadLevel (Application.loadedLevel + 1);

			MadLevelManager.MadLevelProfile.SetCompleted (MadLevelManager.MadLevel.currentLevelName, true);
			// The star flags follow the HUD rule. With 3 or more gems all three are set; with 2,
			// star_3 is cleared; with 1, only star_1 is set. With 0 gems no star flag is written.
			if (gems >= 3) {
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3", true);
			}

			if (gems == 2) {
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3", false);
			}

			if (gems == 1) {
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", false);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3", false);
			}

			MadLevelManager.MadLevel.LoadNext (MadLevelManager.MadLevel.Type.Level);
		} else {
			backToLevels ();
		}
	}

	public void backToLevels () {
		// Time scale is restored first because pause sets it to 0 and the value is global across
		// scenes.
		unPause ();
		// worldDone is a static flag, so its value is still set after Main loads.
		Lep_Main_UI.worldDone = true;
		MadLevelManager.MadLevel.LoadLevelByName ("Main");
	}

	public void loadMain () {
		MadLevelManager.MadLevel.LoadLevelByName ("Main");
	}
	
	void hasFadedPanel  () {
		hasFaded = true;
		startingPanel.SendToBack ();
	}
	
	void hasStarted () {
		started = true;
		startingPanel.IsVisible = false;
		startingPanel.IsEnabled = false;
	}
	
	public void haveWon () {
		win = true;
	}
	
	public void haveDied () {
		died = true;
	}
	
	public void beenHit () {
		// Each player hit lowers the static lifes by one, and Update redraws the hearts or starts
		// game over. The three flags choose which objects from Start's arrays are reactivated.
		lifes--;
		
		if (enemysResetOnPlayerDeath == true) {
			activateEnemys();
		}
		if (coinsResetOnPlayerDeath == true) {
			activateCoins();
		}
		if (ammoPacksResetOnPlayerDeath == true) {
			activateAmmoPacks ();
		}
	}
	
	public void enablePlayerScript () {
		playerScript.enabled = true;
	}
	
	public void disablePlayerScript () {
		playerScript.enabled = false;
	}

	public void AddCoin () {
        // A coin adds one to the same Lep_Ammo preference that shoot decrements, so coins act as
        // ammo.
        int coinAmount = PlayerPrefs.GetInt("Lep_Ammo");
		coinAmount ++;
        PlayerPrefs.SetInt("Lep_Ammo", coinAmount);
	}

	public void AddLife () {
		lifes ++;
	}

	public void restartStage () {
		// Each retry spends a continue and reloads the current scene. With none left, continues is
		// refilled to 3 and play returns to Main. Starting from 3, three restarts reload and the
		// fourth exits.
		if (continues > 0) {
			continues--;
			int level = Application.loadedLevel;
			Application.LoadLevel (level);
		}
		else {
			continues = 3;
			backToLevels ();
		}
	}

	public void shoot () {
		playerScript.SendMessage ("shoot");
	}

	public void pause () {
		// Ads runs before time stops, and it shows the interstitial only if one is already loaded.
		Ads ();
		Time.timeScale = 0;
	}

	public void unPause () {
		Time.timeScale = 1;
	}

	public void hideShootBtn () {
		normalGunButton.IsVisible = false;
	}

	public void activateEnemys () {
		for (int i = 0; i < enemys.Length; i ++) {
			enemys[i].SetActive (true);
		}
		for (int i = 0; i < enemys2.Length; i ++) {
			enemys2[i].SetActive (true);
		}
	}

	public void activateAmmoPacks () {
		for (int i = 0; i < ammoPacks.Length; i ++) {
			ammoPacks[i].SetActive (true);
		}
	}

	public void activateCoins () {
		for (int i = 0; i < coins.Length; i ++) {
			coins[i].SetActive (true);
		}
	}

	void star_3 () {
		star.IsEnabled = true;
		star2.IsEnabled = true;
		star3.IsEnabled = true;
	}

	void star_2 () {
		star.IsEnabled = true;
		star2.IsEnabled = true;
		star3.IsEnabled = false;
	}

	void star_1 () {
		star.IsEnabled = true;
		star2.IsEnabled = false;
		star3.IsEnabled = false;
	}

	void Ads () {
		bool isLoaded = AdMobAndroid.isInterstitalReady ();
		if (isLoaded == true) {
			AdMobAndroid.displayInterstital ();
		}
	}
}

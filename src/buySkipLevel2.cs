/*
 * Sells level skips for 30 stars, a balance kept in PlayerPrefs under "stars". buySkip checks the
 * balance and the buying flag, takes the stars, plays a glow and a sound, then runs each
 * stageNUnlocker whose condition on Stage1Manager.reachedStage holds. Each unlocker disables one
 * event binding, shows the unlocked panel, asks the stage1ManagerScript object by SendMessage to
 * unlock the matching stage and schedules stopBuying two seconds later. stopBuying ends the
 * purchase by clearing buying and advancing reachedStage by one, so buying is the shared state
 * that blocks a second purchase in the meantime.
 */
using UnityEngine;

public class buySkipLevel2 : MonoBehaviour {

	public dfPanel skipPanel;
	public dfPanel messagePanel;
	public dfPanel unlockedPanel;

	/// <summary>
	/// True from the first unlocker call in buySkip until the first stopBuying call, and while true
	/// buySkip does nothing.
	/// </summary>
	public bool buying;
	

	public dfButton levelButton2;
	public dfButton levelButton3;
	public dfButton levelButton4;
	public dfButton levelButton5;
	public dfButton levelButton6;
	public dfButton levelButton7;
	public dfButton levelButton8;
	public dfButton levelButton9;
	public dfButton levelButton10;
	public dfButton levelButton11;
	public dfButton levelButton12;
	public dfButton levelButton13;
	public dfButton levelButton14;
	public dfButton levelButton15;
	public dfButton levelButton16;
	public dfButton levelButton17;
	public dfButton levelButton18;
	public dfButton levelButton19;
	public dfButton levelButton20;
	

	/// <summary>
	/// Disabled by the unlocker with the same number, so levelBlockButtonN belongs to
	/// stageNUnlocker. stage21Unlocker has no binding.
	/// </summary>
	public dfEventBinding levelBlockButton2;
	public dfEventBinding levelBlockButton3;
	public dfEventBinding levelBlockButton4;
	public dfEventBinding levelBlockButton5;
	public dfEventBinding levelBlockButton6;
	public dfEventBinding levelBlockButton7;
	public dfEventBinding levelBlockButton8;
	public dfEventBinding levelBlockButton9;
	public dfEventBinding levelBlockButton10;
	public dfEventBinding levelBlockButton11;
	public dfEventBinding levelBlockButton12;
	public dfEventBinding levelBlockButton13;
	public dfEventBinding levelBlockButton14;
	public dfEventBinding levelBlockButton15;
	public dfEventBinding levelBlockButton16;
	public dfEventBinding levelBlockButton17;
	public dfEventBinding levelBlockButton18;
	public dfEventBinding levelBlockButton19;
	public dfEventBinding levelBlockButton20;

	/// <summary>
	/// Refreshed every frame in Update from the static Stage1Manager.reachedStage.
	/// </summary>
	public int currentLvlReached;

	public GameObject stage1ManagerScript;
	public AudioClip levelSkeppedSound;

	public GameObject glow;
	public Animator anim;

		// Use this for initialization
		void Start () {
		// buySkip sets the "StartGlow" trigger on this Animator, so glow must carry one before any
		// purchase.
		anim = glow.GetComponent<Animator>();
		}
		
		// Update is called once per frame
		void Update () {

		currentLvlReached = Stage1Manager.reachedStage;
	
	}

		public void buySkip(){
		
		// Needs both 30 or more stars and no purchase in progress. With enough stars while buying
		// is true, neither branch runs and no stars are taken.
		if(PlayerPrefs.GetInt("stars") >= 30 && buying == false){
				int stars = PlayerPrefs.GetInt("stars");
				stars -= 30;
				PlayerPrefs.SetInt("stars", stars);
			
				anim.SetTrigger("StartGlow");
				AudioSource.PlayClipAtPoint(levelSkeppedSound, transform.position);

			// buying is still false here, so this first block always runs and sets buying. Every
			// later block then depends only on reachedStage. With reachedStage 23, stage2Unlocker
			// runs through the flag, then stage3Unlocker (23 ≥ 22) and stage4Unlocker (23 ≥ 23).
			// With reachedStage 20, only stage2Unlocker runs.
			if(Stage1Manager.reachedStage >= 21 || buying == false){
				buying = true;
				stage2Unlocker();
			}
			if(Stage1Manager.reachedStage >= 22 || buying == false){
				buying = true;
				stage3Unlocker();
			}
			if(Stage1Manager.reachedStage >= 23 || buying == false){
				buying = true;
				stage4Unlocker();
			}
			if(Stage1Manager.reachedStage >= 24 || buying == false){
				buying = true;
				stage5Unlocker();
			}
			if(Stage1Manager.reachedStage >= 25 || buying == false){
				buying = true;
				stage6Unlocker();
			}
			if(Stage1Manager.reachedStage >= 26 || buying == false){
				buying = true;
				stage7Unlocker();
			}
			if(Stage1Manager.reachedStage >= 27 || buying == false){
				buying = true;
				stage8Unlocker();
			}
			if(Stage1Manager.reachedStage >= 28 || buying == false){
				buying = true;
				stage9Unlocker();
			}
			if(Stage1Manager.reachedStage >= 29 || buying == false){
				buying = true;
				stage10Unlocker();
			}

			if(Stage1Manager.reachedStage >= 30 || buying == false){
				buying = true;
				stage11Unlocker();
			}
			if(Stage1Manager.reachedStage >= 31 || buying == false){
				buying = true;
				stage12Unlocker();
			}
			if(Stage1Manager.reachedStage >= 32 || buying == false){
				buying = true;
				stage13Unlocker();
			}
			if(Stage1Manager.reachedStage >= 33 || buying == false){
				buying = true;
				stage14Unlocker();
			}
			if(Stage1Manager.reachedStage >= 34 || buying == false){
				buying = true;
				stage15Unlocker();
			}
			if(Stage1Manager.reachedStage >= 35 || buying == false){
				buying = true;
				stage16Unlocker();
			}
			if(Stage1Manager.reachedStage >= 36 || buying == false){
				buying = true;
				stage17Unlocker();
			}
			if(Stage1Manager.reachedStage >= 37 || buying == false){
				buying = true;
				stage18Unlocker();
			}
			if(Stage1Manager.reachedStage >= 38 || buying == false){
				buying = true;
				stage19Unlocker();
			}
			if(Stage1Manager.reachedStage >= 39 || buying == false){
				buying = true;
				stage20Unlocker();
			}
			// The last threshold, 40, leads to stage21Unlocker, the highest one.
			if(Stage1Manager.reachedStage >= 40 || buying == false){
				buying = true;
				stage21Unlocker();
			}

		} else if (PlayerPrefs.GetInt("stars") < 30){
			// Reached only when the balance is below 30. The panel is hidden two seconds later by
			// messageUpdate, which is called by its name as a string.
			messagePanel.IsVisible = true;
			Invoke("messageUpdate", 2f);
			print("NO CASH");
		}
	}

		/// <summary>
		/// Each unlocker that ran schedules one call, so several may arrive together. Only the
		/// first one, while buying is true, increments reachedStage. Later calls just hide the
		/// panel, so one purchase advances reachedStage by exactly one.
		/// </summary>
		public void stopBuying(){
		print("STOP BUYING");
		unlockedPanel.IsVisible = false;
		if(buying == true){
			buying = false;
			Stage1Manager.reachedStage ++;
		}
	}

		/// <summary>
		/// Called by name through Invoke in buySkip, so renaming it breaks the delayed hide.
		/// </summary>
		public void messageUpdate(){
			messagePanel.IsVisible = false;
	}

		/// <summary>
		/// Only opens the skip offer. Stars are spent later in buySkip.
		/// </summary>
		public void UnlockLevel2(){
		skipPanel.IsVisible = true;

	}

	/// <summary>
	/// Unlocker N disables levelBlockButtonN and sends "stage" plus N+20 plus "Unlock". For
	/// example, this one sends stage22Unlock. With the default SendMessage options, Unity logs an
	/// error if no component on stage1ManagerScript has that method. The "stopBuying" string must
	/// match the method name.
	/// </summary>
	public void stage2Unlocker(){
		levelBlockButton2.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage22Unlock");
	}
	public void stage3Unlocker(){
		levelBlockButton3.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage23Unlock");
	}
	/// <summary>
	/// Same steps as the other unlockers, with the binding disabled last.
	/// </summary>
	public void stage4Unlocker(){
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage24Unlock");
		levelBlockButton4.enabled = false;
	}
	public void stage5Unlocker(){
		levelBlockButton5.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage25Unlock");
	}
	public void stage6Unlocker(){
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage26Unlock");
		levelBlockButton6.enabled = false;
	}
	public void stage7Unlocker(){
		levelBlockButton7.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage27Unlock");
	}
	public void stage8Unlocker(){
		levelBlockButton8.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage28Unlock");
	}
	public void stage9Unlocker(){
		levelBlockButton9.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage29Unlock");
	}
	public void stage10Unlocker(){
		levelBlockButton10.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage30Unlock");
	}
	public void stage11Unlocker(){
		levelBlockButton11.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage31Unlock");
	}
	public void stage12Unlocker(){
		levelBlockButton12.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage32Unlock");
	}
	public void stage13Unlocker(){
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage33Unlock");
		levelBlockButton13.enabled = false;
	}
	public void stage14Unlocker(){
		levelBlockButton14.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage34Unlock");
	}
	public void stage15Unlocker(){
		levelBlockButton15.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage35Unlock");
	}
	public void stage16Unlocker(){
		levelBlockButton16.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage36Unlock");
	}
	public void stage17Unlocker(){
		levelBlockButton17.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage37Unlock");
	}
	public void stage18Unlocker(){
		levelBlockButton18.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage38Unlock");
	}
	public void stage19Unlocker(){
		levelBlockButton19.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage39Unlock");
	}
	public void stage20Unlocker(){
		levelBlockButton20.enabled = false;
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage40Unlock");
	}
	/// <summary>
	/// There is no binding for this stage, so it only shows the panel, schedules stopBuying and
	/// sends stage41Unlock.
	/// </summary>
	public void stage21Unlocker(){
		unlockedPanel.IsVisible = true;
		Invoke("stopBuying", 2f);
		stage1ManagerScript.SendMessage("stage41Unlock");
	}



}

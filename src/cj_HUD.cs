/*
 * Runs a menu screen built from df panels and buttons, including the world purchase flow. Start
 * reads saved stars and the saved "CJ_StageOver" count, restarts the object tagged "Music" with
 * gameMusic, and opens that many entries of worlds. Update copies the stars value from PlayerPrefs
 * into the counter label every frame. The fade methods send "fadeOut" or "fadeIn" messages to
 * panels. Buying is two calls: UnlockWorld_N shows the price and only that world's yes button,
 * then UnlockWorld_Yes_N checks stars and the previous world's finish flag, deducts, saves, or
 * shows a message panel for three seconds.
 */
using UnityEngine;

public class cj_HUD : MonoBehaviour {

	/// <summary>
	/// Static, so it keeps its value across scene loads; Start resets it to false, so the
	/// Levels-to-Main switch it triggers runs once per time it is set.
	/// </summary>
	public static bool worldDone;
	public dfPanel MainPanel;
	public dfPanel LevelsPanel;

	public dfPanel stagePanel_1;
	public dfPanel stagePanel_2;
	public dfPanel stagePanel_3;
	public dfPanel stagePanel_4;
	public dfPanel stagePanel_5;

	public dfPanel messagePanel;

	public dfPanel storePanel;

	public dfPanel notBuyWorld;

	public dfLabel stage_Label_1;
	public dfLabel stage_Label_2;
	public dfLabel stage_Label_3;
	public dfLabel stage_Label_4;
	public dfLabel stage_Label_5;

	public dfLabel starsCounter;

	public int stars;
	public GameObject coinFab;

	public dfLabel worldPriceLabel;
	public dfButton yes_W2;
	public dfButton yes_W3; 
	public dfButton yes_W4;
	public dfButton yes_W5;

	public GameObject musicObj;
	public AudioClip gameMusic;

	public AudioClip unlockWorldSound;

	public dfScrollPanel worldPanel;
	/// <summary>
	/// Parallel to worldBlocks: index 0 is opened by UnlockWorld_Yes_2, up to index 3 by
	/// UnlockWorld_Yes_5. Start also touches index 4 when CJ_StageOver is 5, so both arrays need
	/// five entries for that value.
	/// </summary>
	public dfButton[] worlds;

	public dfPanel[] worldBlocks;
		
		// Use this for initialization
		void Start () {
		
		// A missing key reads as 0, so a first run starts with no stars.
		stars = PlayerPrefs.GetInt("stars");

		musicObj = GameObject.FindGameObjectWithTag("Music");

		// When the flag is set, the Levels panel gets fadeOut and the Main panel gets fadeIn
		// before anything else runs.
		if(worldDone == true){
			worldDone = false;
			LevelsfadeOut();
			mainfadeIn();
		}

		// The music object is optional; when it is found, its AudioSource is stopped, switched to
		// gameMusic and restarted from the beginning.
		if (musicObj != null){
			musicObj.GetComponent<AudioSource>().Stop();
			musicObj.GetComponent<AudioSource>().clip = gameMusic;
			musicObj.GetComponent<AudioSource>().Play();

		}

		// CJ_StageOver counts purchased worlds: a value N opens worlds[0] through worlds[N-1] and
		// hides their blocks. For example, 3 opens indices 0, 1 and 2. A value of 0, or any value
		// outside 1 to 5, opens none.
		if(PlayerPrefs.GetInt("CJ_StageOver") == 1){
			worlds[0].IsEnabled = true;
			worldBlocks[0].IsEnabled = false;
			worldBlocks[0].IsVisible = false;

		}
		if(PlayerPrefs.GetInt("CJ_StageOver") == 2){
			worlds[0].IsEnabled = true;
			worldBlocks[0].IsEnabled = false;
			worldBlocks[0].IsVisible = false;
			worlds[1].IsEnabled = true;
			worldBlocks[1].IsEnabled = false;
			worldBlocks[1].IsVisible = false;
			
		}
		if(PlayerPrefs.GetInt("CJ_StageOver") == 3){
			worlds[0].IsEnabled = true;
			worldBlocks[0].IsEnabled = false;
			worldBlocks[0].IsVisible = false;
			worlds[1].IsEnabled = true;
			worldBlocks[1].IsEnabled = false;
			worldBlocks[1].IsVisible = false;
			worlds[2].IsEnabled = true;
			worldBlocks[2].IsEnabled = false;
			worldBlocks[2].IsVisible = false;
			
		}
		if(PlayerPrefs.GetInt("CJ_StageOver") == 4){
			worlds[0].IsEnabled = true;
			worldBlocks[0].IsEnabled = false;
			worldBlocks[0].IsVisible = false;
			worlds[1].IsEnabled = true;
			worldBlocks[1].IsEnabled = false;
			worldBlocks[1].IsVisible = false;
			worlds[2].IsEnabled = true;
			worldBlocks[2].IsEnabled = false;
			worldBlocks[2].IsVisible = false;
			worlds[3].IsEnabled = true;
			worldBlocks[3].IsEnabled = false;
			worldBlocks[3].IsVisible = false;
			
		}
		if(PlayerPrefs.GetInt("CJ_StageOver") == 5){
			worlds[0].IsEnabled = true;
			worldBlocks[0].IsEnabled = false;
			worldBlocks[0].IsVisible = false;
			worlds[1].IsEnabled = true;
			worldBlocks[1].IsEnabled = false;
			worldBlocks[1].IsVisible = false;
			worlds[2].IsEnabled = true;
			worldBlocks[2].IsEnabled = false;
			worldBlocks[2].IsVisible = false;
			worlds[3].IsEnabled = true;
			worldBlocks[3].IsEnabled = false;
			worldBlocks[3].IsVisible = false;
			worlds[4].IsEnabled = true;
			worldBlocks[4].IsEnabled = false;
			worldBlocks[4].IsVisible = false;
			
		}


	
		}


		
		// Update is called once per frame
		void Update () {

		// The field is overwritten from PlayerPrefs every frame, so a change to stars that is not
		// saved with SetInt is lost on the next frame.
		stars = PlayerPrefs.GetInt("stars");
		starsCounter.Text = stars.ToString();

		}

		/// <summary>
		/// SendMessage calls a method named fadeOut on components of the panel's GameObject; the
		/// panel is made visible first, while the fadeIn methods only send the message.
		/// </summary>
		public void mainfadeOut(){
		MainPanel.IsVisible = true;
		MainPanel.SendMessage("fadeOut");
	}
		public void mainfadeIn(){
		MainPanel.SendMessage("fadeIn");
		}

		public void worldfadeOut(){
		worldPanel.IsVisible = true;	
		worldPanel.SendMessage("fadeOut");
	}
		public void worldfadeIn(){
		worldPanel.SendMessage("fadeIn");
		}

		public void storefadeOut(){
		storePanel.SendMessage("fadeOut");
	}
		public void storefadeIn(){
		storePanel.SendMessage("fadeIn");
		}

		public void LevelsfadeOut(){
		LevelsPanel.IsVisible = true;	
		LevelsPanel.SendMessage("fadeOut");
	}
		public void LevelsfadeIn(){
		LevelsPanel.SendMessage("fadeIn");
		}

		/// <summary>
		/// The stage faders also show the stage label when the panel fades out and hide it again on
		/// fade in.
		/// </summary>
		public void stageFader_1(){
		stagePanel_1.IsVisible = true;	
		stagePanel_1.SendMessage("fadeOut");
		stage_Label_1.IsVisible = true;
	}
		public void stageFader_In_1(){
		stagePanel_1.SendMessage("fadeIn");
			stage_Label_1.IsVisible = false;
		}

		public void stageFader_2(){
		stagePanel_2.IsVisible = true;	
		stagePanel_2.SendMessage("fadeOut");
			stage_Label_2.IsVisible = true;
	}
		public void stageFader_In_2(){
		stagePanel_2.SendMessage("fadeIn");
			stage_Label_2.IsVisible = false;
		}

		public void stageFader_3(){
		stagePanel_3.IsVisible = true;	
		stagePanel_3.SendMessage("fadeOut");
			stage_Label_3.IsVisible = true;
	}
		public void stageFader_In_3(){
		stagePanel_3.SendMessage("fadeIn");
			stage_Label_3.IsVisible = false;
		}
		public void stageFader_4(){
		stagePanel_4.IsVisible = true;	
		stagePanel_4.SendMessage("fadeOut");
			stage_Label_4.IsVisible = true;
	}
		public void stageFader_In_4(){
		stagePanel_4.SendMessage("fadeIn");
			stage_Label_4.IsVisible = false;
		}
		public void stageFader_5(){
		stagePanel_5.IsVisible = true;	
		stagePanel_5.SendMessage("fadeOut");
			stage_Label_5.IsVisible = true;
	}
		public void stageFader_In_5(){
		stagePanel_5.SendMessage("fadeIn");
			stage_Label_5.IsVisible = false;
		}

		/// <summary>
		/// The prices shown here (30, 80, 300, 400) are only text; the real thresholds are separate
		/// literals in the matching UnlockWorld_Yes_N. Only one yes button is left visible and
		/// enabled, so confirming runs that world's purchase.
		/// </summary>
		public void UnlockWorld_2(){
		worldPriceLabel.Text = "30";
		yes_W2.IsVisible = true;
		yes_W2.IsEnabled = true;
			yes_W3.IsVisible = false;
			yes_W3.IsEnabled = false;
		yes_W4.IsVisible = false;
		yes_W4.IsEnabled = false;
		yes_W5.IsVisible = false;
		yes_W5.IsEnabled = false;
	}

		public void UnlockWorld_3(){
		worldPriceLabel.Text = "80";
		yes_W2.IsVisible = false;
		yes_W2.IsEnabled = false;
		yes_W3.IsVisible = true;
		yes_W3.IsEnabled = true;
		yes_W4.IsVisible = false;
		yes_W4.IsEnabled = false;
		yes_W5.IsVisible = false;
		yes_W5.IsEnabled = false;
	}

		public void UnlockWorld_4(){
		worldPriceLabel.Text = "300";
		yes_W2.IsVisible = false;
		yes_W2.IsEnabled = false;
		yes_W3.IsVisible = false;
		yes_W3.IsEnabled = false;
		yes_W4.IsVisible = true;
		yes_W4.IsEnabled = true;
		yes_W5.IsVisible = false;
		yes_W5.IsEnabled = false;
	}

		public void UnlockWorld_5(){
		worldPriceLabel.Text = "400";
		yes_W2.IsVisible = false;
		yes_W2.IsEnabled = false;
		yes_W3.IsVisible = false;
		yes_W3.IsEnabled = false;
		yes_W4.IsVisible = false;
		yes_W4.IsEnabled = false;
		yes_W5.IsVisible = true;
		yes_W5.IsEnabled = true;
	}


		/// <summary>
		/// Needs at least 30 stars and CJ_World1Finish equal to 1. On success CJ_StageOver is
		/// written as 1 (set, not incremented), worlds[0] opens, coinFab spawns at the button and
		/// the cost is saved. For example, 45 stars leaves 15. Enough stars without the finish flag
		/// shows notBuyWorld. Every other case, including too few stars, shows messagePanel.
		/// </summary>
		public void UnlockWorld_Yes_2(){

			if(stars >= 30 && PlayerPrefs.GetInt("CJ_World1Finish") == 1){
				PlayerPrefs.SetInt("CJ_StageOver", 1);
			worlds[0].IsEnabled = true;
				worldBlocks[0].IsEnabled = false;
				worldBlocks[0].IsVisible = false;
			Instantiate(coinFab, worlds[0].transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(unlockWorldSound, transform.position);
			stars -= 30;
			PlayerPrefs.SetInt("stars", stars);
			// Reading back only mirrors the value just saved.
			stars = PlayerPrefs.GetInt("stars");
			
		} else if (stars >= 30 && PlayerPrefs.GetInt("CJ_World1Finish") == 0){
			notBuyWorld.IsVisible = true;
			Invoke("hideNotBuyWorldMessage", 3f);
		} else {
			messagePanel.IsVisible = true;
			Invoke("hideMessagePanel", 3f);
		}

	}

		/// <summary>
		/// Same pattern with a cost of 80, CJ_World2Finish and index 1. Because CJ_StageOver is
		/// written as 2 outright, the next Start also opens worlds[0].
		/// </summary>
		public void UnlockWorld_Yes_3(){
		
			if(stars >= 80 && PlayerPrefs.GetInt("CJ_World2Finish") == 1){
				PlayerPrefs.SetInt("CJ_StageOver", 2);
				worlds[1].IsEnabled = true;
				worldBlocks[1].IsEnabled = false;
				worldBlocks[1].IsVisible = false;
				Instantiate(coinFab, worlds[1].transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint(unlockWorldSound, transform.position);
				stars -= 80;
				PlayerPrefs.SetInt("stars", stars);
				stars = PlayerPrefs.GetInt("stars");
				
			} else if (stars >= 80 && PlayerPrefs.GetInt("CJ_World2Finish") == 0){
				notBuyWorld.IsVisible = true;
				Invoke("hideNotBuyWorldMessage", 3f);
			} else {
				messagePanel.IsVisible = true;
				Invoke("hideMessagePanel", 3f);
			}

	}

		/// <summary>
		/// Same pattern with a cost of 300, CJ_World3Finish, CJ_StageOver set to 3 and index 2.
		/// </summary>
		public void UnlockWorld_Yes_4(){
		
			if(stars >= 300 && PlayerPrefs.GetInt("CJ_World3Finish") == 1){
				PlayerPrefs.SetInt("CJ_StageOver", 3);
				worlds[2].IsEnabled = true;
				worldBlocks[2].IsEnabled = false;
				worldBlocks[2].IsVisible = false;
				Instantiate(coinFab, worlds[2].transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint(unlockWorldSound, transform.position);
				stars -= 300;
				PlayerPrefs.SetInt("stars", stars);
				stars = PlayerPrefs.GetInt("stars");
				
			} else if (stars >= 300 && PlayerPrefs.GetInt("CJ_World3Finish") == 0){
				notBuyWorld.IsVisible = true;
				Invoke("hideNotBuyWorldMessage", 3f);
			}else {
				messagePanel.IsVisible = true;
				Invoke("hideMessagePanel", 3f);
			}

	}

		/// <summary>
		/// Same pattern with a cost of 400, CJ_World4Finish, CJ_StageOver set to 4 and index 3.
		/// </summary>
		public void UnlockWorld_Yes_5(){
		
			if(stars >= 400 && PlayerPrefs.GetInt("CJ_World4Finish") == 1){
				PlayerPrefs.SetInt("CJ_StageOver", 4);
				worlds[3].IsEnabled = true;
				worldBlocks[3].IsEnabled = false;
				worldBlocks[3].IsVisible = false;
				Instantiate(coinFab, worlds[3].transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint(unlockWorldSound, transform.position);
				stars -= 400;
				PlayerPrefs.SetInt("stars", stars);
				stars = PlayerPrefs.GetInt("stars");
				
			} else if (stars >= 400 && PlayerPrefs.GetInt("CJ_World4Finish") == 0){
				notBuyWorld.IsVisible = true;
				Invoke("hideNotBuyWorldMessage", 3f);
			}else{
				messagePanel.IsVisible = true;
				Invoke("hideMessagePanel", 3f);
			}

	}


		/// <summary>
		/// These methods are called through Invoke by their string names three seconds after a
		/// failed purchase, so renaming them breaks that hiding.
		/// </summary>
		public void hideMessagePanel(){
		messagePanel.IsVisible = false;
	}
		public void hideNotBuyWorldMessage(){
		notBuyWorld.IsVisible = false;
	}

}

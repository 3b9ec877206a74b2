/*
 * Runs a world-purchase screen where worlds 2 to 6 are bought with a star balance kept in
 * PlayerPrefs. Each purchase is gated by Stage1Manager.reachedStage and a stored finishedWorld
 * value. Start replays earlier unlocks from the stored worldNumIs count, and Update shows or hides
 * a star sprite for each world every frame. The buyWorld methods deduct stars, set the unlock
 * flags and call a stage unlocker, which schedules stopBuying. stopBuying advances worldNum only
 * while buying is true, so the two fields together tie one purchase to one count increment.
 */
using UnityEngine;

public class BuyWorld : MonoBehaviour {



	/// <summary>
	/// Bindings for worlds 2 to 6; the matching stage unlocker disables one when that world opens.
	/// </summary>
	public dfEventBinding		world2,
								world3,
								world4,
								world5,
								world6;

	/// <summary>
	/// Buttons for worlds 2 to 6, enabled by the matching stage unlocker.
	/// </summary>
	public dfButton 			wbtn2,
								wbtn3,
								wbtn4,
								wbtn5,
								wbtn6;

	public dfPanel 				worldBuyPanel;
	public dfLabel 				worldBuyPanelCounter;
	/// <summary>
	/// Confirm buttons, one per purchasable world; each BuyPanelOn method enables and shows its own
	/// before showing the shared buy panel.
	/// </summary>
	public dfButton 			yesButton1,
								yesButton2,
								yesButton3,
								yesButton4,
								yesButton5;

	public dfPanel 				worldNotBuyPanel,
								messagePanel,
								messagePanel2;
	
								//WORLD PANELS
	public dfSprite 			worldStar1,
								worldStar2,
								worldStar3,
								worldStar4,
								worldStar5;

	public GameObject 			starBurst_UI;

	public dfPanel 				comingSoonPanel;

	public AudioClip 			levelSkeppedSound;

	/// <summary>
	/// Set when a purchase has called an unlocker and cleared by stopBuying; while true, the buy
	/// methods skip both failure messages and start no second unlock.
	/// </summary>
	public 						bool buying;
		
	/// <summary>
	/// Count of worlds bought beyond the first, saved as worldNumIs; a value of k means worlds 2
	/// through k+1 are open, so buying world N unlocks it only when this equals N-2.
	/// </summary>
	public int 					worldNum;


	void Start () 
	{
		// A missing key reads as 0, so a fresh save unlocks nothing here. The thresholds below are
		// cumulative: a stored value of 3 calls the unlockers for worlds 2, 3 and 4.
		worldNum = PlayerPrefs.GetInt ("worldNumIs");

		//Unlock every world that was already bought
		if(worldNum >= 1)
		{
			// Each unlocker also schedules stopBuying, which leaves worldNum unchanged here as
			// long as buying is false.
			stage2Unlocker();
		}

		if(worldNum >= 2)
		{
			stage3Unlocker();
		}

		if(worldNum >= 3)
		{
			stage4Unlocker();
		}

		if(worldNum >= 4)
		{
			stage5Unlocker();
		}

		if(worldNum >= 5)
		{
			stage6Unlocker();
		}
	}

	//Update is called once per frame.
	void Update()
	{
		//Check if you don't have the world and you have enough stars to buy it and you've reached at least a certain level
		//and you've finished a certain world
		if (PlayerPrefs.GetInt("world2Unlocked") == 0 && 
			PlayerPrefs.GetInt("stars") >= 90 && 
			Stage1Manager.reachedStage >= 20 && 
			PlayerPrefs.GetInt("finishedWorld") == 1
			) 
		{
				// The star marks a world that can be bought right now: not yet unlocked, enough
				// stars, enough stages reached and finishedWorld equal to the exact required
				// value. Each check mirrors the cost and thresholds in the matching buy method.
				worldStar1.IsVisible = true;			
		}
		
		if (PlayerPrefs.GetInt("world3Unlocked") == 0 && 
			PlayerPrefs.GetInt("stars") >= 150 && 
			Stage1Manager.reachedStage >= 40 &&
			PlayerPrefs.GetInt("finishedWorld") == 2
			) 
		{
				worldStar2.IsVisible = true;			
		}

		if (PlayerPrefs.GetInt("world4Unlocked") == 0 && 
			PlayerPrefs.GetInt("stars") >= 300 && 
			Stage1Manager.reachedStage >= 60 && 
			PlayerPrefs.GetInt("finishedWorld") == 3
			) 
		{
				worldStar3.IsVisible = true;			
		}
		
		if (PlayerPrefs.GetInt("world5Unlocked") == 0 && 
			PlayerPrefs.GetInt("stars") >= 500 && 
			Stage1Manager.reachedStage >= 80 && 
			PlayerPrefs.GetInt("finishedWorld") == 4
			) 
		{
				worldStar4.IsVisible = true;			
		}

		if (PlayerPrefs.GetInt("world6Unlocked") == 0 && 
			PlayerPrefs.GetInt("stars") >= 800 && 
			Stage1Manager.reachedStage >= 100 && 
			PlayerPrefs.GetInt("finishedWorld") == 5
			) 
		{
				worldStar5.IsVisible = true;			
		}

		//Hide the star once the world is unlocked
		if(PlayerPrefs.GetInt ("world2Unlocked") == 1)
		{
			// These hide checks run after the show checks in the same frame; the flags tested are
			// 0 versus 1, so both never apply to one world.
			worldStar1.IsVisible = false;			
		}

		if(PlayerPrefs.GetInt ("world3Unlocked") == 1)
		{
			worldStar2.IsVisible = false;			
		}

		if(PlayerPrefs.GetInt ("world4Unlocked") == 1)
		{
			worldStar3.IsVisible = false;			
		}

		if(PlayerPrefs.GetInt ("world5Unlocked") == 1)
		{
			worldStar4.IsVisible = false;			
		}

		if(PlayerPrefs.GetInt ("world6Unlocked") == 1)
		{
			worldStar5.IsVisible = false;			
		}
	}




	/// <summary>
	/// Buys world 2 for 90 stars when 20 stages are reached and finishedWorld is exactly 1.
	/// </summary>
	public void buyWorld()
	{
		//Buy if you have the money
		if(PlayerPrefs.GetInt ("stars") >= 90 && Stage1Manager.reachedStage >= 20 && PlayerPrefs.GetInt ("finishedWorld") == 1)
		{
			worldStar1.IsVisible = false;			

			//Give them world 2
			PlayerPrefs.SetInt("world2Unlocked",1);

			// Read-modify-write of the saved balance: 100 stars becomes 10.
			int stars = PlayerPrefs.GetInt ("stars");
			stars -= 90;
			PlayerPrefs.SetInt("stars", stars);

			//Sound
			AudioSource.PlayClipAtPoint(levelSkeppedSound, transform.position);
			
			
			//Animate the stars
			starBurst_UI.SetActive(true);
			
			//Wait 7 seconds before deactivating it
			Invoke("deactivateStarBurst", 7f);

			// Only a purchase that matches the stored count starts an unlock. With worldNum 0,
			// stage2Unlocker runs, and stopBuying two seconds later raises worldNum to 1.
			if(worldNum == 0 && !buying)
			{
				stage2Unlocker();
				buying =true;
			}
		}

		//Not enough money
		if(PlayerPrefs.GetInt ("stars") < 90 && !buying)
		{
			// This reads the balance after any deduction above. With 100 stars and worldNum 0, the
			// purchase leaves 10, but buying is already true, so no message appears.
			print ("NOT ENOUGH CASH");
			messagePanel.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
		
		//Not enough levels past
		if(PlayerPrefs.GetInt ("stars") >= 90 && PlayerPrefs.GetInt ("finishedWorld") == 0 && !buying)
		{
			// Shown when the stars suffice but finishedWorld is one below the value the purchase
			// needs; both messages close after two seconds through messageUpdate.
			print ("NOT ENOUGH LVELS PAST");
			messagePanel2.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
	}

	//WORLD2
	public void buyWorld2()
	{
		//Buy if you have the money
		if(PlayerPrefs.GetInt ("stars") >= 150 && Stage1Manager.reachedStage >= 40 && PlayerPrefs.GetInt ("finishedWorld") == 2)
		{
			// Same flow as buyWorld for world 3: 150 stars, 40 stages, finishedWorld exactly 2,
			// and the unlock needs worldNum 1.
			worldStar2.IsVisible = false;			
			
			//Give them world 3
			PlayerPrefs.SetInt("world3Unlocked",1);

			print ("Buying world 2");
			int stars = PlayerPrefs.GetInt ("stars");
			stars -= 150;
			PlayerPrefs.SetInt("stars", stars);

			//Animate the stars
			starBurst_UI.SetActive(true);
			
			//Wait 7 seconds before deactivating it
			Invoke("deactivateStarBurst", 7f);


			//Sound
			AudioSource.PlayClipAtPoint(levelSkeppedSound, transform.position);

			// Here buying is set before the unlocker, but the order does not matter because
			// stopBuying runs two seconds later.
			if(worldNum == 1 && !buying)
			{
				print ("Unlocking world 2");
				buying =true;
				stage3Unlocker();
			}
		}

		//Not enough money
		if(PlayerPrefs.GetInt ("stars") < 150 && !buying)
		{
			print ("NOT ENOUGH CASH");
			messagePanel.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
		
		//Not enough levels past
		if(PlayerPrefs.GetInt ("stars") >= 150 && PlayerPrefs.GetInt ("finishedWorld") == 1 && !buying)
		{
			print ("NOT ENOUGH LVELS PAST");
			messagePanel2.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
	}

	//WORLD3
	public void buyWorld3()
	{
		//Buy if you have the money
		if(PlayerPrefs.GetInt ("stars") >= 300 && Stage1Manager.reachedStage >= 60 && PlayerPrefs.GetInt ("finishedWorld") == 3)
		{
			// World 4: 300 stars, 60 stages, finishedWorld exactly 3; the unlock needs worldNum 2.
			worldStar3.IsVisible = false;			
			
			//Give them world 4
			PlayerPrefs.SetInt("world4Unlocked",1);
			
			print ("BOUGHT");
			int stars = PlayerPrefs.GetInt ("stars");
			stars -= 300;
			PlayerPrefs.SetInt("stars", stars);

			//Sound
			AudioSource.PlayClipAtPoint(levelSkeppedSound, transform.position);
			
			//Animate the stars
			starBurst_UI.SetActive(true);
			
			//Wait 7 seconds before deactivating it
			Invoke("deactivateStarBurst", 7f);

			if(worldNum == 2 && !buying)
			{
				buying =true;
				stage4Unlocker();
			}
		}
		
		//Not enough money
		if(PlayerPrefs.GetInt ("stars") < 300 && !buying)
		{
			print ("NOT ENOUGH CASH");
			messagePanel.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
		
		//Not enough levels past
		if(PlayerPrefs.GetInt ("stars") >= 300 && PlayerPrefs.GetInt ("finishedWorld") == 2 && !buying)
		{
			print ("NOT ENOUGH LVELS PAST");
			messagePanel2.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
	}

	//WORLD4
	public void buyWorld4()
	{
		//Buy if you have the money
		if(PlayerPrefs.GetInt ("stars") >= 500 && Stage1Manager.reachedStage >= 80 && PlayerPrefs.GetInt ("finishedWorld") == 4)
		{
			// World 5: 500 stars, 80 stages, finishedWorld exactly 4; the unlock needs worldNum 3.
			worldStar4.IsVisible = false;			
			
			//Give them world 5
			PlayerPrefs.SetInt("world5Unlocked",1);
			
			print ("BOUGHT");
			int stars = PlayerPrefs.GetInt ("stars");
			stars -= 500;
			PlayerPrefs.SetInt("stars", stars);

			//Sound
			AudioSource.PlayClipAtPoint(levelSkeppedSound, transform.position);
			
			//Animate the stars
			starBurst_UI.SetActive(true);
			
			//Wait 7 seconds before deactivating it
			Invoke("deactivateStarBurst", 7f);

			if(worldNum == 3 && !buying)
			{
				buying =true;
				stage5Unlocker();
			}
		}
		
		//Not enough money
		if(PlayerPrefs.GetInt ("stars") < 500 && !buying)
		{
			print ("NOT ENOUGH CASH");
			messagePanel.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
		
		//Not enough levels past
		if(PlayerPrefs.GetInt ("stars") >= 500 && PlayerPrefs.GetInt ("finishedWorld") == 3 && !buying)
		{
			print ("NOT ENOUGH LVELS PAST");
			messagePanel2.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
	}

	//WORLD5
	public void buyWorld5()
	{
		//Buy if you have the money
		if(PlayerPrefs.GetInt ("stars") >= 800 && Stage1Manager.reachedStage >= 100 && PlayerPrefs.GetInt ("finishedWorld") == 5)
		{
			// World 6: 800 stars, 100 stages, finishedWorld exactly 5; the unlock needs worldNum
			// 4.
			worldStar5.IsVisible = false;			
			
			//Give them world 6
			PlayerPrefs.SetInt("world6Unlocked",1);
			
			
			int stars = PlayerPrefs.GetInt ("stars");
			stars -= 800;
			PlayerPrefs.SetInt("stars", stars);

			//Sound
			AudioSource.PlayClipAtPoint(levelSkeppedSound, transform.position);
			
			//Animate the stars
			starBurst_UI.SetActive(true);
			
			//Wait 7 seconds before deactivating it
			Invoke("deactivateStarBurst", 7f);

			if(worldNum == 4 && !buying)
			{
				buying =true;
				stage6Unlocker();
			}
		}
		
		//Not enough money
		if(PlayerPrefs.GetInt ("stars") < 800 && !buying)
		{
			print ("NOT ENOUGH CASH");
			messagePanel.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
		
		//Not enough levels past
		if(PlayerPrefs.GetInt ("stars") >= 800  && PlayerPrefs.GetInt ("finishedWorld") == 4 && !buying)
		{
			print ("NOT ENOUGH LVELS PAST");
			messagePanel2.IsVisible = true;
			Invoke("messageUpdate", 2f);
		}
	}




	//FUNCTIONS


	//WORLD 2 Buy Panel On
	public void World2BuyPanelOn()
	{
		// Only the stage threshold is checked here; stars and finishedWorld are tested only in the
		// buy methods.
		if(Stage1Manager.reachedStage >= 20)
		{
			worldBuyPanelCounter.Text = "90 Stars";
			yesButton1.IsEnabled = true;
			yesButton1.IsVisible = true;
			worldBuyPanel.IsVisible = true;
		
		}else if (Stage1Manager.reachedStage < 20)
		{
			worldNotBuyPanel.IsVisible = true;
			Invoke("hideNotBuyWorld", 2f);
		}	
	}

	//WORLD 3 Buy Panel On
	public void World3BuyPanelOn()
	{
		if(Stage1Manager.reachedStage >= 40)
		{
			worldBuyPanelCounter.Text = "150 Stars";	

			// Lower-numbered confirm buttons are turned off here, while higher-numbered ones are
			// not touched; hideYes turns all five off.
			yesButton1.IsEnabled = false;
			yesButton1.IsVisible = false;

			yesButton2.IsEnabled = true;
			yesButton2.IsVisible = true;
			worldBuyPanel.IsVisible = true;
		
		}else if (Stage1Manager.reachedStage < 40)
		{
			// hideNotBuyWorld hides the not-buy panel again after two seconds.
			worldNotBuyPanel.IsVisible = true;
			Invoke("hideNotBuyWorld", 2f);
		}	
	}

	//WORLD 4 Buy Panel On
	public void World4BuyPanelOn()
	{
		if(Stage1Manager.reachedStage >= 60)
		{
			worldBuyPanelCounter.Text = "300 Stars";	
			
			yesButton1.IsEnabled = false;
			yesButton1.IsVisible = false;
			yesButton2.IsEnabled = false;
			yesButton2.IsVisible = false;
			
			yesButton3.IsEnabled = true;
			yesButton3.IsVisible = true;
			worldBuyPanel.IsVisible = true;
			
		}else if (Stage1Manager.reachedStage < 60)
		{
			worldNotBuyPanel.IsVisible = true;
			Invoke("hideNotBuyWorld", 2f);
		}	
	}

	//WORLD 5 Buy Panel On
	public void World5BuyPanelOn()
	{
		if(Stage1Manager.reachedStage >= 80)
		{
			worldBuyPanelCounter.Text = "500 Stars";	
			
			yesButton1.IsEnabled = false;
			yesButton1.IsVisible = false;
			yesButton2.IsEnabled = false;
			yesButton2.IsVisible = false;
			yesButton3.IsEnabled = false;
			yesButton3.IsVisible = false;
			
			yesButton4.IsEnabled = true;
			yesButton4.IsVisible = true;
			worldBuyPanel.IsVisible = true;
			
		}else if (Stage1Manager.reachedStage < 80)
		{
			worldNotBuyPanel.IsVisible = true;
			Invoke("hideNotBuyWorld", 2f);
		}	
	}

	
	//WORLD 6 Buy Panel ON
	public void World6BuyPanelOn()
	{
		if(Stage1Manager.reachedStage >= 100)
		{
			worldBuyPanelCounter.Text = "800 Stars";	
			
			yesButton1.IsEnabled = false;
			yesButton1.IsVisible = false;
			yesButton2.IsEnabled = false;
			yesButton2.IsVisible = false;
			yesButton3.IsEnabled = false;
			yesButton3.IsVisible = false;
			yesButton4.IsEnabled = false;
			yesButton4.IsVisible = false;
			
			yesButton5.IsEnabled = true;
			yesButton5.IsVisible = true;
			worldBuyPanel.IsVisible = true;
			
		}else if (Stage1Manager.reachedStage < 100)
		{
			worldNotBuyPanel.IsVisible = true;
			Invoke("hideNotBuyWorld", 2f);
		}	
	}

	/// <summary>
	/// Clears both purchase-failure messages; the buy methods schedule it two seconds after showing
	/// either one.
	/// </summary>
	public void messageUpdate()
	{
		messagePanel.IsVisible = false;
		messagePanel2.IsVisible = false;
	}

	/// <summary>
	/// Runs two seconds after a stage unlocker. Only a purchase sets buying, so only purchases
	/// advance and save worldNum; unlocks replayed in Start leave it unchanged.
	/// </summary>
	public void stopBuying()
	{
		if(buying)
		{
			buying = false;

			worldNum++;
			PlayerPrefs.SetInt("worldNumIs", worldNum);
		}
	}

	/// <summary>
	/// Ends the star burst seven seconds after a purchase; each purchase schedules its own call.
	/// </summary>
	public void deactivateStarBurst()
	{
		starBurst_UI.SetActive(false);
	}

	/// <summary>
	/// Shared hide target for the not-buy panel and the coming-soon panel, so either timer hides
	/// both.
	/// </summary>
	public void hideNotBuyWorld()
	{
		worldNotBuyPanel.IsVisible = false;

		comingSoonPanel.IsVisible = false;
		comingSoonPanel.IsEnabled = false;
	}

	/// <summary>
	/// Delays the hide by 0.1 seconds through Invoke.
	/// </summary>
	public void hideYesButtons()
	{
		Invoke("hideYes", 0.1f);
	}

	/// <summary>
	/// Disables and hides all five confirm buttons.
	/// </summary>
	public void hideYes()
	{
		yesButton1.IsEnabled = false;
		yesButton1.IsVisible = false;

		yesButton2.IsEnabled = false;
		yesButton2.IsVisible = false;

		yesButton3.IsEnabled = false;
		yesButton3.IsVisible = false;

		yesButton4.IsEnabled = false;
		yesButton4.IsVisible = false;

		yesButton5.IsEnabled = false;
		yesButton5.IsVisible = false;
	}


	/// <summary>
	/// Shows the coming-soon panel, which hideNotBuyWorld hides again after three seconds.
	/// </summary>
	public void comingSoon()
	{
		comingSoonPanel.IsEnabled = true;
		comingSoonPanel.IsVisible = true;

		Invoke("hideNotBuyWorld", 3f);
	}



	//Stage Unlocking Functions
	public void stage2Unlocker()
	{
		// Each unlocker disables its world's event binding, enables its button and schedules
		// stopBuying; the unlockers for worlds 3 to 6 follow the same steps.
		world2.enabled = false;
		wbtn2.IsEnabled = true;
		Invoke("stopBuying",2f);
	}

	public void stage3Unlocker()
	{
		world3.enabled = false;
		wbtn3.IsEnabled = true;
		Invoke("stopBuying",2f);
	}

	public void stage4Unlocker()
	{
		world4.enabled = false;
		wbtn4.IsEnabled = true;
		Invoke("stopBuying",2f);
	}

	public void stage5Unlocker()
	{
		world5.enabled = false;
		wbtn5.IsEnabled = true;
		Invoke("stopBuying",2f);
	}

	public void stage6Unlocker()
	{
		world6.enabled = false;
		wbtn6.IsEnabled = true;
		Invoke("stopBuying",2f);
	}
}

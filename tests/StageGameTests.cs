/*
 * Tests the stage-game scripts: the per-stage StagesScript, the Stage1Manager menu, the world-2
 * skip, world purchases, store links and analytics events. Progress is stored in PlayerPrefs keys
 * made of atStage plus a stage, in world keys and in stars, along with the static
 * Stage1Manager.reachedStage. Tests seed these values, drive button methods, advance time and read
 * them back. Some tests register ad and analytics receivers and check what those recorded.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static Build;

public class StageGameTests
{
	public StageGameTests()
	{
		Host.Reset();
		// reachedStage is static, so each test starts it back at 1.
		Stage1Manager.reachedStage = 1;
	}

	// A stage's StagesScript, on that level, its win panel hidden.
	static StagesScript Stage(int level)
	{
		Host.Load(level);
		StagesScript s = Script<StagesScript>("Stages");
		// Panels are hidden before the first frame, because showing the win panel is what marks a
		// stage as won.
		s.win_Panel.IsVisible = false;
		s.messagePanel.IsVisible = false;
		Host.Frame();
		return s;
	}

	[Fact]
	public void WonStagesAreMarkedAndTheMenuOpensThem()
	{
		StagesScript s = Stage(3);
		Host.Frame();
		// The stage isn't won yet, so atStage3 stays 0; on the frame after the win panel shows, it
		// becomes 1.
		Assert.Equal(0, PlayerPrefs.GetInt("atStage3"));
		s.win_Panel.IsVisible = true;
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("atStage3"));
		Stage(23).win_Panel.IsVisible = true;
		Host.Frame();
		PlayerPrefs.SetInt("atStage2", 1);

		Host.Load(1);
		Stage1Manager menu = Script<Stage1Manager>("Menu");
		menu.stage2.IsEnabled = menu.stage3.IsEnabled = menu.stage4.IsEnabled = menu.stage2_3.IsEnabled = false;
		// The menu opens stage buttons from the atStage keys and sets reachedStage to 23 from
		// these marks.
		Host.Frame();
		Assert.True(menu.stage2.IsEnabled && menu.stage3.IsEnabled && menu.stage2_3.IsEnabled);
		Assert.False(menu.stage4.IsEnabled);
		Assert.Equal(23, Stage1Manager.reachedStage);
	}

	[Fact]
	public void StagesOpenedInWorldsFourToSixStayOpenAfterARestart()
	{
		Host.Load(1);
		Stage1Manager menu = Script<Stage1Manager>("Menu");
		// These unlocks are stored, so a fresh menu after reloading level 1 opens the three
		// buttons and sets reachedStage to 165.
		menu.stage62Unlock();
		menu.stage82Unlock();
		menu.stage102Unlock();

		Host.Load(1);
		menu = Script<Stage1Manager>("Menu");
		menu.stage4_2.IsEnabled = menu.stage5_2.IsEnabled = menu.stage6_2.IsEnabled = false;
		Host.Frame();
		Assert.True(menu.stage4_2.IsEnabled && menu.stage5_2.IsEnabled && menu.stage6_2.IsEnabled);
		Assert.Equal(165, Stage1Manager.reachedStage);
	}

	[Fact]
	public void AStageIsMarkedOnceWhileItIsLoaded()
	{
		StagesScript s = Stage(4);
		// skipping marks the stage without a win. Clearing the mark afterwards shows it is written
		// once per load.
		s.skipping = true;
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("atStage4"));
		PlayerPrefs.SetInt("atStage4", 0);
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("atStage4"));
	}

	[Fact]
	public void EveryLoadStageButtonLoadsItsLevel()
	{
		StagesScript s = Stage(1);
		Object.DontDestroyOnLoad(s);
		for (int n = 1; n <= 120; n++)
		{
			// Reset on each loop: buttons for stages 1 to 20 hide the skip panel, and later ones
			// leave it shown.
			s.skipPanel.SetActive(true);
			typeof(StagesScript).GetMethod("loadStage" + n).Invoke(s, null);
			Assert.Equal(n > 20, s.skipPanel.activeSelf);
			Host.Frame();
			// Stage n loads level n + 1 up to stage 100. From 101 it loads n + 63, so 101 loads
			// 164 and 120 loads 183.
			Assert.Equal(n <= 100 ? n + 1 : n + 63, Application.loadedLevel);
		}
	}

	[Fact]
	public void NavigationButtonsLoadTheirLevelsWithTheirEvents()
	{
		// Receives analytics events so the test can check them.
		AnalyticsReceiver analytics = Analytics();
		StagesScript s = Stage(5);
		Object.DontDestroyOnLoad(s);
		s.next();
		Host.Frame();
		Assert.Equal(6, Application.loadedLevel);
		Host.Frame();
		s.restart();
		Host.Frame();
		Assert.Equal(6, Application.loadedLevel);
		s.loadMain();
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("Player started YES2", analytics.events);
		MenuScript.toWorld3lock = MenuScript.toMainWorldScreen = false;
		// These calls set MenuScript statics for the menu to act on.
		s.loadMainComplete3();
		s.toMainWorldScreen();
		Assert.True(MenuScript.toWorld3lock && MenuScript.toMainWorldScreen);
		// setFinishWorldInt2 writes 2 to finishedWorld.
		s.setFinishWorldInt2();
		Assert.Equal(2, PlayerPrefs.GetInt("finishedWorld"));
		s.GameSelectionScreen();
		Host.Frame();
		Assert.Equal(102, Application.loadedLevel);
		s.GeoHeroGame();
		Host.Frame();
		Assert.Equal(103, Application.loadedLevel);
		s.LepGame();
		Host.Frame();
		Assert.Equal(224, Application.loadedLevel);
		Assert.Contains("Player started Geometry Hero Jump", analytics.events);
		Assert.Contains("Player started Lep Platform Game", analytics.events);
		s.StarCheat();
		Assert.Equal(10000, PlayerPrefs.GetInt("stars"));

		menuStage ms = Obj("MenuStage").AddComponent<menuStage>();
		StagesScript.currentStage = 7;
		// menuPlusNewStage raises currentStage from 7 to 8 and loads the menu level 1 within 0.1
		// s.
		ms.menuPlusNewStage();
		Assert.Equal(8, StagesScript.currentStage);
		Host.Run(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitShowsAnAdThenQuitsSevenSecondsLater()
	{
		AdReceiver ads = Ads();
		StagesScript s = Stage(1);
		// The ad shows at once, and the quit comes at 7 s: not by 6.9 s, but by 7.1 s.
		s.exitGame();
		Assert.Equal(1, ads.adsShown);
		Host.Run(6.9f);
		Assert.False(Application.quitRequested);
		Host.Run(0.2f);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SkipForThirtyStarsMarksTheStageAndLoadsTheNext()
	{
		StagesScript s = Stage(5);
		PlayerPrefs.SetInt("stars", 40);
		// 40 stars pay the 30-star skip, leaving 10. The stage is marked and level 6 loads within
		// half a second.
		s.buySkip();
		Host.Frame();
		Assert.Equal(10, PlayerPrefs.GetInt("stars"));
		Assert.Equal(1, PlayerPrefs.GetInt("atStage5"));
		Host.Run(0.5f);
		Assert.Equal(6, Application.loadedLevel);

		s = Stage(7);
		// 10 stars are too few: a message shows for about 2 s, with no load and no charge.
		s.buySkip();
		Assert.True(s.messagePanel.IsVisible);
		Host.Run(2.1f);
		Assert.False(s.messagePanel.IsVisible);
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal(10, PlayerPrefs.GetInt("stars"));
	}

	// The world-2 menu: its Stage1Manager and its skip button.
	static buySkipLevel2 WorldTwoSkip()
	{
		Host.Load(1);
		Stage1Manager menu = Script<Stage1Manager>("Menu");
		buySkipLevel2 skip = Script<buySkipLevel2>("Skip");
		// The skip reaches the menu's Stage1Manager through this object.
		skip.stage1ManagerScript = menu.gameObject;
		skip.glow.AddComponent<Animator>();
		skip.messagePanel.IsVisible = skip.unlockedPanel.IsVisible = false;
		Host.Frame();
		return skip;
	}

	[Fact]
	public void WorldTwoSkipOpensStagesThroughTheManagerAndRaisesTheReachedStage()
	{
		buySkipLevel2 skip = WorldTwoSkip();
		Stage1Manager menu = skip.stage1ManagerScript.GetComponent<Stage1Manager>();
		menu.stage2_2.IsEnabled = menu.stage2_3.IsEnabled = menu.stage2_4.IsEnabled = false;
		Stage1Manager.reachedStage = 23;
		PlayerPrefs.SetInt("stars", 30);
		// With exactly 30 stars the skip goes through, leaving 0. Stages 2_2 to 2_4 open,
		// atStage2_4 is marked, block 3 turns off and block 5 turns on.
		skip.buySkip();
		Assert.Equal(0, PlayerPrefs.GetInt("stars"));
		Assert.True(skip.unlockedPanel.IsVisible);
		Assert.False(skip.levelBlockButton3.enabled);
		Assert.True(menu.stage2_2.IsEnabled && menu.stage2_3.IsEnabled && menu.stage2_4.IsEnabled);
		Assert.Equal(1, PlayerPrefs.GetInt("atStage2_4"));
		Assert.True(skip.levelBlockButton5.enabled);
		// reachedStage moves from 23 to 24 between 1.9 and 2.1 s, when the panel closes.
		Host.Run(1.9f);
		Assert.Equal(23, Stage1Manager.reachedStage);
		Host.Run(0.2f);
		Assert.Equal(24, Stage1Manager.reachedStage);
		Assert.False(skip.unlockedPanel.IsVisible);
	}

	[Fact]
	public void WorldTwoSkipWithTooFewStarsShowsTheMessage()
	{
		buySkipLevel2 skip = WorldTwoSkip();
		// One star short, the message shows, block 2 stays on and stars are unchanged.
		PlayerPrefs.SetInt("stars", 29);
		skip.buySkip();
		Assert.True(skip.messagePanel.IsVisible);
		Assert.True(skip.levelBlockButton2.enabled);
		Host.Run(2.1f);
		Assert.False(skip.messagePanel.IsVisible);
		Assert.Equal(29, PlayerPrefs.GetInt("stars"));
	}

	static BuyWorld Worlds()
	{
		Host.Load(1);
		BuyWorld bw = Script<BuyWorld>("BuyWorld");
		foreach (dfControl c in new dfControl[] { bw.worldStar1, bw.worldStar2, bw.worldBuyPanel, bw.messagePanel,
			bw.messagePanel2, bw.worldNotBuyPanel, bw.yesButton1, bw.wbtn2, bw.wbtn3, bw.wbtn4 })
			c.IsVisible = c.IsEnabled = false;
		return bw;
	}

	[Fact]
	public void BuyingAWorldChecksPriceReachedStageAndFinishedWorld()
	{
		BuyWorld bw = Worlds();
		PlayerPrefs.SetInt("stars", 100);
		PlayerPrefs.SetInt("finishedWorld", 1);
		// These values meet each check: reachedStage 20 (10 is refused), finishedWorld 1 and at
		// least the 90-star price.
		Stage1Manager.reachedStage = 20;
		Host.Frame();
		Assert.True(bw.worldStar1.IsVisible);
		bw.World2BuyPanelOn();
		Assert.Equal("90 Stars", bw.worldBuyPanelCounter.Text);
		Assert.True(bw.worldBuyPanel.IsVisible && bw.yesButton1.IsVisible);

		// Buying takes 90 of the 100 stars, stores world2Unlocked, swaps the lock for the world
		// button and starts the star burst. worldNumIs becomes 1 after about 2 s.
		bw.buyWorld();
		Host.Frame();
		Assert.Equal(10, PlayerPrefs.GetInt("stars"));
		Assert.Equal(1, PlayerPrefs.GetInt("world2Unlocked"));
		Assert.False(bw.worldStar1.IsVisible || bw.world2.enabled);
		Assert.True(bw.wbtn2.IsEnabled && bw.starBurst_UI.activeSelf);
		Host.Run(2.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("worldNumIs"));
		Host.Run(5);
		Assert.False(bw.starBurst_UI.activeSelf);

		// buyWorld2 with 10 stars only shows the message.
		bw.buyWorld2();
		Assert.True(bw.messagePanel.IsVisible);
		Host.Run(2.1f);
		Assert.False(bw.messagePanel.IsVisible);
		Assert.Equal(10, PlayerPrefs.GetInt("stars"));
	}

	[Fact]
	public void ShortOfStageOrFinishedWorldShowsItsMessage()
	{
		BuyWorld bw = Worlds();
		Stage1Manager.reachedStage = 10;
		bw.World2BuyPanelOn();
		Assert.True(bw.worldNotBuyPanel.IsVisible);
		Assert.False(bw.worldBuyPanel.IsVisible);
		Host.Run(2.1f);
		Assert.False(bw.worldNotBuyPanel.IsVisible);

		PlayerPrefs.SetInt("stars", 90);
		Stage1Manager.reachedStage = 20;
		// finishedWorld is unset here, so the second message shows and no stars are taken.
		bw.buyWorld();
		Assert.True(bw.messagePanel2.IsVisible);
		Assert.False(bw.messagePanel.IsVisible);
		Assert.Equal(90, PlayerPrefs.GetInt("stars"));
		Host.Run(2.1f);
		Assert.False(bw.messagePanel2.IsVisible);

		bw.comingSoon();
		Assert.True(bw.comingSoonPanel.IsVisible);
		Host.Run(3.1f);
		Assert.False(bw.comingSoonPanel.IsVisible);
		bw.yesButton1.IsVisible = true;
		bw.hideYesButtons();
		Host.Run(0.2f);
		Assert.False(bw.yesButton1.IsVisible);
	}

	[Fact]
	public void BoughtWorldsStayOpenAtStart()
	{
		// worldNumIs at 2 opens the buttons for worlds 2 and 3 at start, leaves world 4 shut and
		// is kept.
		PlayerPrefs.SetInt("worldNumIs", 2);
		BuyWorld bw = Worlds();
		Host.Frame();
		Assert.True(bw.wbtn2.IsEnabled && bw.wbtn3.IsEnabled);
		Assert.False(bw.world2.enabled || bw.world3.enabled);
		Assert.False(bw.wbtn4.IsEnabled);
		Host.Run(2.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("worldNumIs"));
	}

	[Fact]
	public void StoreLinksOpenThePageOfTheStoreNamed()
	{
		StagesScript s = Stage(1);
		cj_Stages cj = Obj("CJ").AddComponent<cj_Stages>();
		PlayerPrefs.SetString("moreGamesPage_googlePlay", "google-more");
		PlayerPrefs.SetString("rateGameLink_amazon", "amazon-rate");
		PlayerPrefs.SetString("rateGameLink_ios", "ios-rate");
		PlayerPrefs.SetString("appstore", "google");
		// The appstore value picks the key suffix: "google" reads the googlePlay page, and
		// "amazon" and "ios" read their own rate links.
		s.moreGames();
		PlayerPrefs.SetString("appstore", "amazon");
		s.rateGames();
		PlayerPrefs.SetString("appstore", "ios");
		cj.rateGames();
		Assert.Equal(new[] { "google-more", "amazon-rate", "ios-rate" }, Application.openedURLs);

		// An unknown store opens nothing and logs the store name, once from each script.
		PlayerPrefs.SetString("appstore", "other");
		s.moreGames();
		cj.moreGames();
		Assert.Equal(3, Application.openedURLs.Count);
		Assert.Equal(2, Debug.logged.FindAll(l => l == "other").Count);
	}

	[Fact]
	public void LevelStartedEventReachesTheAnalyticsWithWorldAndLevel()
	{
		AnalyticsReceiver analytics = Analytics();
		Host.Load(20);
		flurryLevelScrip flurry = Obj("Flurry").AddComponent<flurryLevelScrip>();
		Host.Frame();
		// The first load needs no reset. Later loads clear the static locker so the event fires
		// again.
		flurry.Flurry_SceneHasStarted();
		foreach (int level in new[] { 21, 25 })
		{
			Host.Load(level);
			flurryLevelScrip.locker = false;
			Host.Frame();
			flurry.Flurry_SceneHasStarted();
		}
		// The event text is the world and stage from the level: 20 gives 1 - 19, 21 gives 1 - 20
		// and 25 gives 2 - 4.
		Assert.Equal(new[] { "Level 1 - 19 started", "Level 1 - 20 started", "Level 2 - 4 started" }, analytics.events);

		Host.Load(110);
		// flurryGH sends its event on creation, without a frame.
		flurryGH gh = Obj("FlurryGH").AddComponent<flurryGH>();
		Assert.Equal("1 GH_World 1 - 0 GEOH Level started", analytics.events[3]);
	}
}

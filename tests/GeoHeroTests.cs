/*
 * Exercises the Geometry Hero stage-progress component, in-level HUD and world menu by loading
 * scenes, running frames and calling their button methods. Progress, continues and stars live in
 * statics and in PlayerPrefs under CJ_ keys and "stars", so tests set them first and read them
 * back. Level numbers encode world and stage: twenty levels per world, starting after 103, 123,
 * 143, 183 and 203.
 */
using UnityEngine;
using Xunit;
using static Build;

public class GeoHeroTests
{
	/// <summary>
	/// These values are static and outlive a test, so each test sets them again.
	/// </summary>
	public GeoHeroTests()
	{
		Host.Reset();
		J_Player.lifes = 5;
		CJ_HudMaster.continues = 3;
		cj_HUD.worldDone = false;
	}

	static cj_Stages Stages(int level)
	{
		Host.Load(level);
		cj_Stages s = Obj("Stages").AddComponent<cj_Stages>();
		Host.Frame();
		return s;
	}

	[Fact]
	public void LoadedLevelRaisesTheStageOnceAndNeverLowersIt()
	{
		// Level 110 is world 1 stage 7 (110 - 103), so the first frame stores 7. The next frame
		// leaves a hand-set 3 alone, so the raise happens once per load.
		Stages(110);
		Assert.Equal(7, PlayerPrefs.GetInt("CJ_atStage"));
		PlayerPrefs.SetInt("CJ_atStage", 3);
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("CJ_atStage"));

		PlayerPrefs.SetInt("CJ_atStage", 50);
		// Level 190 maps to 60 + (190 - 183) = 67, which is above 50. Level 130 maps to 20 + 7 =
		// 27 and leaves 67 in place.
		Stages(190);
		Assert.Equal(67, PlayerPrefs.GetInt("CJ_atStage"));
		Stages(130);
		Assert.Equal(67, PlayerPrefs.GetInt("CJ_atStage"));
		Stages(203);
		Assert.Equal(80, PlayerPrefs.GetInt("CJ_atStage"));
		Stages(223);
		Assert.Equal(100, PlayerPrefs.GetInt("CJ_atStage"));
	}

	[Fact]
	public void SceneButtonsNextRestartMainSelectionAndTheNKeyLoadTheirLevels()
	{
		cj_Stages s = Stages(103);
		// Keeps this same component alive across the loads that the buttons trigger.
		Object.DontDestroyOnLoad(s);
		int[] firstOfWorld = { 0, 103, 123, 143, 183, 203 };
		for (int w = 1; w <= 5; w++)
		{
			for (int n = 1; n <= 20; n++)
			{
				// Later worlds name their buttons loadScene_w_n; for example, loadScene_3_4 should
				// load 143 + 4 = 147.
				string name = w == 1 ? "loadScene_" + n : "loadScene_" + w + "_" + n;
				typeof(cj_Stages).GetMethod(name).Invoke(s, null);
				Host.Frame();
				Assert.Equal(firstOfWorld[w] + n, Application.loadedLevel);
			}
		}
		// From 128, Next goes to 129, Restart stays there and the N key advances to 130.
		s.loadScene_2_5();
		Host.Frame();
		s.Next();
		Host.Frame();
		Assert.Equal(129, Application.loadedLevel);
		s.Restart();
		Host.Frame();
		Assert.Equal(129, Application.loadedLevel);
		Input.Press(KeyCode.N);
		Host.Frame();
		Input.Release(KeyCode.N);
		Assert.Equal(130, Application.loadedLevel);
		s.loadMain();
		Host.Frame();
		Assert.Equal(103, Application.loadedLevel);
		s.GameSelectionScreen();
		Host.Frame();
		Assert.Equal(102, Application.loadedLevel);
	}

	static CJ_HudMaster Hud(int level)
	{
		Host.Load(level);
		CJ_HudMaster hud = Script<CJ_HudMaster>("Hud");
		hud.message_Panel.IsVisible = hud.skip_Panel.IsVisible = false;
		Host.Frame();
		return hud;
	}

	[Fact]
	public void TapStartsAndHeartsFollowLives()
	{
		CJ_HudMaster hud = Hud(110);
		Assert.Equal("Level 1 - 7", hud.levelLabel.Text);
		Host.Frame();
		Assert.False(hud.started);
		Input.Click(0);
		Host.Frame();
		Assert.True(hud.started);
		Assert.False(hud.tapLabel.IsVisible);

		J_Player.lifes = 3;
		Host.Frame();
		Assert.False(hud.Heart_5.IsVisible || hud.Heart_4.IsVisible);
		Assert.True(hud.Heart_3.IsVisible);
		// Losing the last life spends a continue, taking it from 3 to 2 by the second frame.
		J_Player.lifes = 0;
		Host.Frame();
		Host.Frame();
		Assert.False(hud.Heart_1.IsVisible);
		Assert.Equal(2, CJ_HudMaster.continues);
	}

	[Fact]
	public void LevelLabelNamesTheWorldOfTheLoadedLevel()
	{
		int[] levels = { 130, 150, 190, 210 };
		string[] labels = { "Level 2 - 7", "Level 3 - 7", "Level 4 - 7", "Level 5 - 7" };
		for (int i = 0; i < levels.Length; i++) Assert.Equal(labels[i], Hud(levels[i]).levelLabel.Text);
	}

	[Fact]
	public void LastContinueShowsTheSkipPanelAndSkippingCostsThirtyStars()
	{
		CJ_HudMaster hud = Hud(110);
		// On the last continue, the skip panel appears and continues refill to 3.
		CJ_HudMaster.continues = 1;
		J_Player.lifes = 0;
		Host.Frame();
		Assert.True(hud.skip_Panel.IsVisible);
		Assert.Equal(3, CJ_HudMaster.continues);

		hud.buySkip();
		Assert.True(hud.message_Panel.IsVisible);
		Host.Run(2.1f);
		Assert.False(hud.message_Panel.IsVisible);
		Assert.Equal(110, Application.loadedLevel);

		// A skip costs 30 stars, so 35 leaves 5, and level 111 loads.
		PlayerPrefs.SetInt("stars", 35);
		hud.buySkip();
		Host.Run(0.5f);
		Assert.Equal(111, Application.loadedLevel);
		Assert.Equal(5, PlayerPrefs.GetInt("stars"));

		hud = Hud(110);
		PlayerPrefs.SetInt("stars", 30);
		hud.buySkipEnd();
		Assert.Equal(8, PlayerPrefs.GetInt("CJ_atStage"));
		Host.Run(0.5f);
		Assert.Equal(103, Application.loadedLevel);

		// Level 212 is world 5 stage 9, 80 + 9 = 89, so skipping its end stores 90.
		hud = Hud(212);
		PlayerPrefs.SetInt("stars", 40);
		PlayerPrefs.SetInt("CJ_atStage", 89);
		hud.buySkipEnd();
		Assert.Equal(10, PlayerPrefs.GetInt("stars"));
		Assert.Equal(90, PlayerPrefs.GetInt("CJ_atStage"));
	}

	/// <summary>
	/// Buttons start disabled and blocks visible, so the test can see which worlds the menu opens
	/// from progress.
	/// </summary>
	static cj_HUD Menu()
	{
		Host.Load(103);
		cj_HUD hud = Script<cj_HUD>("HUD");
		hud.worlds = new dfButton[5];
		hud.worldBlocks = new dfPanel[5];
		for (int i = 0; i < 5; i++)
		{
			hud.worlds[i] = Obj("World").AddComponent<dfButton>();
			hud.worlds[i].IsEnabled = false;
			hud.worldBlocks[i] = Obj("Block").AddComponent<dfPanel>();
		}
		foreach (dfControl panel in new dfControl[] { hud.MainPanel, hud.worldPanel, hud.storePanel, hud.LevelsPanel,
			hud.stagePanel_1, hud.stagePanel_2, hud.stagePanel_3, hud.stagePanel_4, hud.stagePanel_5 })
			panel.gameObject.AddComponent<cj_PanelFader>();
		hud.messagePanel.IsVisible = hud.notBuyWorld.IsVisible = false;
		return hud;
	}

	[Fact]
	public void WorldsOpenByProgressAndBuyingOneTakesItsPrice()
	{
		// CJ_StageOver 1 opens only worlds[0]; buying world 3 raises it to 2 and opens worlds[1].
		PlayerPrefs.SetInt("CJ_StageOver", 1);
		PlayerPrefs.SetInt("stars", 100);
		cj_HUD hud = Menu();
		AudioSource source = Obj("Music", "Music").AddComponent<AudioSource>();
		hud.gameMusic = new AudioClip();
		Host.Frame();
		Assert.True(hud.worlds[0].IsEnabled);
		Assert.False(hud.worldBlocks[0].IsVisible || hud.worldBlocks[0].IsEnabled);
		Assert.False(hud.worlds[1].IsEnabled);
		Assert.Equal("100", hud.starsCounter.Text);
		Assert.Same(hud.gameMusic, source.clip);
		Assert.True(source.isPlaying);

		hud.UnlockWorld_3();
		Assert.Equal("80", hud.worldPriceLabel.Text);
		Assert.True(hud.yes_W3.IsVisible && hud.yes_W3.IsEnabled);
		Assert.False(hud.yes_W2.IsVisible || hud.yes_W4.IsVisible || hud.yes_W5.IsVisible);

		PlayerPrefs.SetInt("CJ_World3Finish", 1);
		hud.UnlockWorld_Yes_4();
		Assert.True(hud.messagePanel.IsVisible);
		Host.Run(3.1f);
		Assert.False(hud.messagePanel.IsVisible);

		// Without CJ_World2Finish, world 3 isn't sold and notBuyWorld shows.
		hud.UnlockWorld_Yes_3();
		Assert.True(hud.notBuyWorld.IsVisible);
		Host.Run(3.1f);
		Assert.False(hud.notBuyWorld.IsVisible);

		PlayerPrefs.SetInt("CJ_World2Finish", 1);
		hud.UnlockWorld_Yes_3();
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("CJ_StageOver"));
		Assert.Equal(20, PlayerPrefs.GetInt("stars"));
		Assert.True(hud.worlds[1].IsEnabled);
		Assert.False(hud.worldBlocks[1].IsVisible);
		Assert.NotNull(GameObject.Find("coinFab(Clone)"));
		Assert.Equal("20", hud.starsCounter.Text);
	}

	[Fact]
	public void ReturnFromAWorldFadesTheLevelsOutAndTheMainPanelIn()
	{
		cj_HUD.worldDone = true;
		cj_HUD hud = Menu();
		hud.MainPanel.IsVisible = false;
		hud.MainPanel.Opacity = 0;
		// The fade takes about a second: it is near half opacity at 0.5 s, and by 1.1 s the levels
		// panel is hidden and worldDone is cleared.
		Host.Run(0.5f);
		Assert.True(hud.LevelsPanel.IsVisible && hud.MainPanel.IsVisible);
		Assert.InRange(hud.LevelsPanel.Opacity, 0.4f, 0.6f);
		Host.Run(0.6f);
		Assert.False(hud.LevelsPanel.IsVisible);
		Assert.Equal(0, hud.LevelsPanel.Opacity);
		Assert.Equal(1, hud.MainPanel.Opacity);
		Assert.False(cj_HUD.worldDone);
	}

	[Fact]
	public void StagePanelsFadeOutWithTheirLabelAndBackIn()
	{
		cj_HUD hud = Menu();
		hud.stage_Label_2.IsVisible = false;
		hud.stagePanel_2.IsVisible = false;
		hud.stageFader_2();
		Assert.True(hud.stage_Label_2.IsVisible && hud.stagePanel_2.IsVisible);
		Host.Run(1.1f);
		Assert.False(hud.stagePanel_2.IsVisible);
		hud.stageFader_In_2();
		Assert.True(hud.stagePanel_2.IsVisible);
		Assert.False(hud.stage_Label_2.IsVisible);
		Host.Run(1.1f);
		Assert.Equal(1, hud.stagePanel_2.Opacity);
	}
}

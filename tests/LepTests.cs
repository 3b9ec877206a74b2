using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LepTests
{
	LepStage stage;

	public LepTests()
	{
		Host.Reset();
	}

	LepStage Stage(int level)
	{
		Host.AddLevel(level, "Level_" + level, () => stage = new LepStage());
		Host.Load(level);
		Host.Frame();
		return stage;
	}

	[Fact]
	public void L6_DoorWithEnoughKeysUnlocksNextStageAndShowsStarsPerGem()
	{
		Stage(2);
		doorScript door = stage.Pickup<doorScript>("Door", "Goal", 1);
		door.keysNeeded = 1;
		door.poleAnim = door.gameObject.AddComponent<Animator>();
		lep_inGameUI.key = 1;
		lep_inGameUI.gems = 2;
		stage.controller.MoveRight();
		stage.Walk(1.5f);

		Assert.Equal(2, PlayerPrefs.GetInt("World_1"));
		Assert.Contains("UpFlag", door.poleAnim.triggers);
		Assert.True(stage.hud.WIN_Panel.IsVisible);
		Assert.True(stage.hud.star.IsEnabled && stage.hud.star2.IsEnabled);
		Assert.False(stage.hud.star3.IsEnabled);
	}
}

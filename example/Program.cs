// The example: the host's part for one Lep stage (level 2): a key, two gems and the door. The player
// runs right through them; the program prints what was taken and how the stage ended.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		LepStage stage = null;
		Host.Reset();
		Host.AddLevel(2, "Level_1", () => {
			stage = new LepStage();
			stage.Pickup<keyScript>("Key", "Key", 3);
			stage.Pickup<gemScript>("Gem", "Gem", 5);
			stage.Pickup<gemScript>("Gem", "Gem", 7);
			stage.Door(1, 10);
		});
		Host.Load(2);

		stage.Walk(0.1f);
		stage.controller.MoveRight();
		stage.Walk(2.5f);
		stage.controller.StopRight();
		stage.Walk(1.5f);

		Console.WriteLine("keys taken: " + lep_inGameUI.key);
		Console.WriteLine("gems taken: " + lep_inGameUI.gems);
		Console.WriteLine("World_1 = " + PlayerPrefs.GetInt("World_1"));
		Console.WriteLine("win panel showing: " + stage.hud.WIN_Panel.IsVisible);
		dfButton[] stars = { stage.hud.star, stage.hud.star2, stage.hud.star3 };
		string lit = "";
		for (int i = 0; i < stars.Length; i++)
			if (stars[i].IsEnabled) lit += " " + (i + 1);
		Console.WriteLine("stars lit:" + lit + " (of 3)");
	}
}

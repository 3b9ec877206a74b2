// The host's part for one Lep stage: builds the stage's objects as the scene would, with their
// inspector fields set, moves the player by its velocity and delivers the triggers it walks into.
using System.Collections.Generic;
using UnityEngine;

public class LepStage
{
	/// <summary>
	/// Layer index of the ground. The whatIsGround mask below is 1 &lt;&lt; 8 = 256, and a masked
	/// query such as Physics2D.OverlapCircle skips any collider whose layer bit is clear in that
	/// mask.
	/// </summary>
	public const int GroundLayer = 8;

	public GameObject player;
	public controllerScript controller;
	public BoxCollider2D playerCollider;
	public lep_inGameUI hud;
	public Transform playerPosition;
	/// <summary>
	/// These are the colliders made by Pickup, kept in order of creation; Walk tests each one
	/// against the player every frame.
	/// </summary>
	readonly List<Collider2D> triggers = new List<Collider2D>();
	/// <summary>
	/// These are the triggers the player overlapped when last checked. An entry is dropped as soon
	/// as the boxes part, so walking back in fires OnTriggerEnter2D again.
	/// </summary>
	readonly HashSet<Collider2D> inside = new HashSet<Collider2D>();

	/// <summary>
	/// The parent is set before the position, so x and y are world coordinates even under a moved
	/// parent.
	/// </summary>
	public static GameObject Make(string name, string tag, float x, float y, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// A HUD element: a child of ui carrying control T, visible unless visible is passed as false.
	/// </summary>
	static T Control<T>(string name, GameObject ui, bool visible = true) where T : dfControl
	{
		T control = Make(name, "Untagged", 0, 0, ui.transform).AddComponent<T>();
		control.IsVisible = visible;
		return control;
	}

	public LepStage()
	{
		playerPosition = Make("PlayerPosition", "PlayerPosition", 0, 0).transform;

		GameObject ui = Make("MainUI", "MainUI", 0, 0);
		hud = ui.AddComponent<lep_inGameUI>();
		hud.startingPanel = Control<dfPanel>("StartingPanel", ui);
		hud.GO_Panel = Control<dfPanel>("GO_Panel", ui, false);
		hud.WIN_Panel = Control<dfPanel>("WIN_Panel", ui, false);
		// The hidden panels also start at opacity 0, so a later fade-in begins from fully
		// transparent.
		hud.GO_Panel.Opacity = 0;
		hud.WIN_Panel.Opacity = 0;
		hud.topBlackBG = Control<dfSprite>("TopBlackBG", ui);
		hud.bottomBlackBG = Control<dfSprite>("BottomBlackBG", ui);
		hud.stageText = Control<dfLabel>("StageText", ui);
		hud.heart1 = Control<dfSprite>("Heart1", ui);
		hud.heart2 = Control<dfSprite>("Heart2", ui);
		hud.heart3 = Control<dfSprite>("Heart3", ui);
		hud.key_1 = Control<dfSprite>("Key1", ui, false);
		hud.key_2 = Control<dfSprite>("Key2", ui, false);
		hud.star = Control<dfButton>("Star1", ui);
		hud.star2 = Control<dfButton>("Star2", ui);
		hud.star3 = Control<dfButton>("Star3", ui);
		// All three stars start disabled, and the example reads an enabled star as lit.
		hud.star.IsEnabled = hud.star2.IsEnabled = hud.star3.IsEnabled = false;
		hud.starsCounter = Control<dfLabel>("StarsCounter", ui);
		hud.ammoCounter = Control<dfLabel>("AmmoCounter", ui);
		hud.gemCounter = Control<dfLabel>("GemCounter", ui);
		hud.continuesCounter = Control<dfLabel>("ContinuesCounter", ui);
		hud.GOLifeCounter = Control<dfLabel>("GOLifeCounter", ui);
		hud.normalGunButton = Control<dfButton>("ShootButton", ui, false);

		GameObject ground = Make("Ground", "Ground", 0, -1);
		ground.layer = GroundLayer;
		ground.AddComponent<BoxCollider2D>().size = new Vector2(100, 1);

		player = Make("Player", "Player", 0, 0);
		player.AddComponent<Rigidbody2D>();
		playerCollider = player.AddComponent<BoxCollider2D>();
		controller = player.AddComponent<controllerScript>();
		controller.invincible = false;
		controller.maxSpeed = 5;
		controller.thisSprite = Make("Sprite", "Untagged", 0, 0, player.transform);
		controller.thisSprite.AddComponent<Animator>();
		controller.charaterSprite = controller.thisSprite.AddComponent<SpriteRenderer>();
		// GroundCheck sits at y -0.6. That is inside the ground box, which spans y -1.5 to -0.5
		// and x -50 to 50, so an overlap test there masked by whatIsGround finds the ground.
		controller.groundCheck = Make("GroundCheck", "Untagged", 0, -0.6f, player.transform).transform;
		controller.whatIsGround = 1 << GroundLayer;
		controller.playerPuff = Make("Puff", "Untagged", 0, 0, player.transform);
		controller.InvincibleObj = Make("Invincible", "Untagged", 0, 0, player.transform);
		controller.RunObj = Make("Run", "Untagged", 0, 0, player.transform);
		controller.magentObj = Make("Magnet", "Untagged", 0, 0, player.transform);
		controller.InvincibleObj.SetActive(false);
		controller.RunObj.SetActive(false);
		controller.magentObj.SetActive(false);
		controller.deadplayer = Make("DeadPlayer", "Untagged", 0, 0);
		controller.deadplayer.SetActive(false);
		// Prefab objects sit outside the scene, so this template never updates and finds never see
		// it.
		controller.playerSmash = Host.Prefab("PlayerSmash");

		GameObject bullet = Host.Prefab("Bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		bullet.AddComponent<platformerBullet>().dir = 1;
		// The gun is built inactive and switched on only after its bullet is assigned. Because
		// Host.Activate wakes scripts on activation, the script's Awake and OnEnable see the field
		// already set.
		controller.gun = Make("Gun", "Untagged", 0.5f, 0, player.transform);
		controller.gun.SetActive(false);
		controller.gun.AddComponent<mGunScript>().bullet = bullet;
		controller.gun.SetActive(true);
	}

	// A trigger the player can walk into, with the script T on it.
	public T Pickup<T>(string name, string tag, float x) where T : MonoBehaviour
	{
		// Pickups sit at y 0 with the default 1 by 1 box, like the player. The boxes overlap once
		// their centres are at most 1 apart, so a key at x 3 is entered when the player reaches x
		// 2.
		GameObject go = Make(name, tag, x, 0);
		triggers.Add(go.AddComponent<BoxCollider2D>());
		return go.AddComponent<T>();
	}

	// The door that ends the stage, needing that many keys, with its flag's animator.
	public doorScript Door(int keysNeeded, float x)
	{
		doorScript door = Pickup<doorScript>("Door", "Goal", x);
		door.keysNeeded = keysNeeded;
		door.poleAnim = door.gameObject.AddComponent<Animator>();
		return door;
	}

	// Frames for that long, the player moving by its velocity and entering the triggers it reaches.
	public void Walk(float seconds, float dt = 0.02f)
	{
		// The 1e-4 margin absorbs float drift in t. For 0.1 s at 0.02, t may reach 0.09999999
		// after five frames; against 0.0999 that stops the loop, instead of running a sixth frame.
		for (float t = 0; t < seconds - 1e-4f; t += dt)
		{
			// Scripts run first, so a velocity set this frame moves the player at once; at 5 units
			// a second, each 0.02 s frame moves it 0.1.
			Host.Frame(dt);
			Rigidbody2D body = player.GetComponent<Rigidbody2D>();
			// An inactive player is not moved. No gravity is applied here either, so only the
			// velocity the scripts set moves the player.
			if (player.activeInHierarchy) player.transform.position = player.transform.position + (Vector3)(body.velocity * dt);
			foreach (Collider2D trigger in triggers)
			{
				// Overlap is false for a disabled or inactive collider, so a pickup that is
				// switched off counts as left.
				if (!Host.Overlap(playerCollider, trigger)) { inside.Remove(trigger); continue; }
				if (inside.Add(trigger)) Host.Trigger("OnTriggerEnter2D", playerCollider, trigger);
			}
		}
	}
}

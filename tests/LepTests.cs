/*
 * Drives the Lep platformer scripts: player controller and keyboard mover, weapons, pickups,
 * enemies and bosses, hazards, doors, the in-game HUD and the level-select screens. Most tests
 * build a stage through Stage, which registers a level whose load creates a LepStage and any extra
 * objects, so the shared stage field holds what that load made. Objects are then moved, collided
 * or triggered, and Frame and Run advance time so the timers inside the scripts elapse. Lives,
 * keys, gems and continues are statics on lep_inGameUI, while stars, ammo and world progress are
 * PlayerPrefs.
 */
using System;
using UnityEngine;
using Xunit;
using static Build;

// The engine stand-in is one process-wide scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LepTests
{
	/// <summary>
	/// Set by the level loader in Stage, so it refers to the most recent load; Body and the tests
	/// read it.
	/// </summary>
	LepStage stage;

	public LepTests()
	{
		Host.Reset();
	}

	// A Lep stage on that level (the player and its HUD), with more objects built along with it.
	LepStage Stage(int level, Action build = null)
	{
		// Objects built inside the callback exist when the level loads, so scripts that gather
		// objects at start, like the HUD that resets enemies, find them.
		Host.AddLevel(level, "Level_" + level, () => {
			stage = new LepStage();
			if (build != null) build();
		});
		Host.Load(level);
		// One frame lets the loaded scripts run their start-up before the test acts.
		Host.Frame();
		return stage;
	}

	/// <summary>
	/// Read afresh on each use, so it follows the current stage's player.
	/// </summary>
	Rigidbody2D Body { get { return stage.player.GetComponent<Rigidbody2D>(); } }

	[Fact]
	public void MovesEitherWayAndJumpsOnceMoreInTheAir()
	{
		Stage(2);
		// Moving sets a horizontal speed of 5 and faces the sprite with a scale x of +0.5 or -0.5.
		// Stop clears the speed at once, without a frame.
		stage.controller.MoveRight();
		Host.Frame();
		Assert.Equal(5, Body.velocity.x);
		Assert.Equal(0.5f, stage.player.transform.localScale.x);
		stage.controller.StopRight();
		Assert.Equal(0, Body.velocity.x);
		stage.controller.MoveLeft();
		Host.Frame();
		Assert.Equal(-5, Body.velocity.x);
		Assert.Equal(-0.5f, stage.player.transform.localScale.x);
		stage.controller.StopLeft();

		stage.controller.jumper();
		Host.Frame();
		Assert.True(Body.velocity.y > 0);

		// Lifting the player to y 5 makes it airborne, and one more jump still lifts it. A third
		// press after zeroing velocity gives no lift, so one extra jump is allowed in the air.
		stage.player.transform.position = new Vector3(0, 5, 0);
		Host.Run(0.3f);
		stage.controller.jumper();
		Host.Frame();
		Assert.True(Body.velocity.y > 0);
		Host.Run(0.3f);
		Body.velocity = Vector2.zero;
		stage.controller.jumper();
		Host.Frame();
		Assert.Equal(0, Body.velocity.y);
	}

	[Fact]
	public void ShotFiresThreePooledBulletsOnlyWithAmmo()
	{
		Stage(2);
		// With no ammo, firing for 0.3 s makes no bullets.
		stage.controller.gunOn();
		stage.controller.shoot();
		Host.Run(0.3f);
		Assert.Equal(0, Count("Bullet"));
		stage.controller.notShooting();

		// After AddCoin, the shot fires three bullets and ammo ends at 0.
		stage.controller.AddCoin();
		Host.Frame();
		stage.controller.shoot();
		Host.Run(0.3f);
		Assert.Equal(3, Count("Bullet"));
		Assert.Equal(0, PlayerPrefs.GetInt("Lep_Ammo"));
	}

	[Fact]
	public void BulletRocketAndEnemyBulletHitTheirTargets()
	{
		Stage(2);
		GameObject enemy = Obj("Enemy", "Enemy", 3);
		Collider2D enemyCol = Col(enemy);
		enemy.AddComponent<lep_Enemy>().enemySmash = Prefab("Smash");
		GameObject bullet = GameObject.Instantiate(stage.controller.gun.GetComponent<mGunScript>().bullet);
		// A player bullet staying in an enemy's trigger disables both.
		Host.Trigger("OnTriggerStay2D", bullet.GetComponent<Collider2D>(), enemyCol);
		Assert.False(enemy.activeSelf);
		Assert.False(bullet.activeSelf);

		GameObject fire = Obj("Fire", "Enemy", 3);
		fireEnemy fe = fire.AddComponent<fireEnemy>();
		fe.enemySmash = Prefab("Smash");
		fe.star = Prefab("Star");
		GameObject rocket = Obj("Rocket");
		rocket.AddComponent<platformerRocket>();
		// One rocket hit removes a fire enemy that needs three Attack calls.
		Enter(Col(rocket), Col(fire));
		Assert.False(fire.activeSelf);
		Assert.False(rocket.activeSelf);

		GameObject shot = Obj("Shot");
		shot.AddComponent<platformerEnemyBullet>();
		// An enemy bullet costs the player a life, 3 to 2, and disables the player.
		Enter(Col(shot), stage.playerCollider);
		Assert.Equal(2, lep_inGameUI.lifes);
		Assert.False(stage.player.activeSelf);
	}

	[Fact]
	public void KeyGemAndBoxArePickedUp()
	{
		Stage(2);
		keyScript key = stage.Pickup<keyScript>("Key", "Key", 1);
		gemScript gem = stage.Pickup<gemScript>("Gem", "Gem", 0.8f);
		GameObject box = Obj("Box", "Box", 2);
		lep_Box lb = box.AddComponent<lep_Box>();
		lb.ItemBox = Obj("ItemBox");
		lb.empty = Obj("Empty");
		lb.ItemBox.SetActive(false);
		lb.empty.SetActive(false);
		lb.itemHolder = Obj("ItemHolder").transform;
		// With SpeedItem set, the box spawns the second entry, Speed, under itemHolder.
		lb.items = new[] { Prefab("Life"), Prefab("Speed"), Prefab("Shield") };
		lb.SpeedItem = true;
		Collider2D boxCol = Col(box);
		// Walking for 0.1 s carries the player into the key and the gem, and each is counted once.
		stage.Walk(0.1f);
		Assert.Equal(1, lep_inGameUI.key);
		Assert.Equal(1, lep_inGameUI.gems);
		Assert.False(key.gameObject.activeSelf || gem.gameObject.activeSelf);

		Host.Collide(stage.playerCollider, boxCol);
		Assert.False(box.activeSelf);
		Assert.True(lb.ItemBox.activeSelf && lb.empty.activeSelf);
		Assert.Equal("Speed(Clone)", lb.itemHolder.GetChild(0).name);
	}

	[Fact]
	public void GhostPickupMakesThePlayerInvincibleForAWhileAndComesBack()
	{
		Stage(2);
		godMode ghost = stage.Pickup<godMode>("Ghost", "Untagged", 0);
		ghost.thisRend = ghost.gameObject.AddComponent<SpriteRenderer>();
		// The ghost hides itself and its collider while the player is invincible.
		stage.Walk(0.1f);
		Assert.True(stage.controller.invincible);
		Assert.True(stage.controller.InvincibleObj.activeSelf);
		Assert.False(ghost.thisRend.enabled);
		Assert.False(ghost.GetComponent<Collider2D>().enabled);

		// At 5.2 s the ghost returns, but invincibility lasts until about 6.2 s.
		Host.Run(5.2f);
		Assert.True(ghost.thisRend.enabled && ghost.GetComponent<Collider2D>().enabled);
		Assert.True(stage.controller.invincible);
		Host.Run(1);
		Assert.False(stage.controller.invincible);
	}

	[Fact]
	public void EnemiesLoseLifeAndDieWithTheirDrops()
	{
		Stage(2);
		GameObject a = Obj("A", "Enemy");
		lep_Enemy e1 = a.AddComponent<lep_Enemy>();
		e1.life = 2;
		e1.enemySmash = Prefab("Smash");
		// With life 2, the first Attack leaves the enemy up; the second, 0.6 s later, disables it.
		e1.Attack();
		Assert.True(a.activeSelf);
		Host.Run(0.6f);
		e1.Attack();
		Assert.False(a.activeSelf);
		Assert.Equal(3, Count("Smash"));

		GameObject b = Obj("B", "Enemy");
		lep_Enemy2 e2 = b.AddComponent<lep_Enemy2>();
		e2.lifes = 4;
		e2.enemySmash = Prefab("Smash");
		// One rocket attack is enough even with 4 lives.
		e2.RocketAttack();
		Assert.False(b.activeSelf);

		GameObject c = Obj("C", "Enemy");
		fireEnemy fe = c.AddComponent<fireEnemy>();
		fe.enemySmash = Prefab("Smash");
		fe.star = Prefab("Star");
		// Three Attacks take a fire enemy down, dropping one Star and adding one star to
		// PlayerPrefs.
		fe.Attack();
		fe.Attack();
		Assert.True(c.activeSelf);
		fe.Attack();
		Assert.False(c.activeSelf);
		Assert.Equal(1, Count("Star"));
		Assert.Equal(1, PlayerPrefs.GetInt("stars"));
	}

	[Fact]
	public void BatSwoopsWhenThePlayerIsNearAndFallsWhenShot()
	{
		Stage(2);
		// The bat hangs at (10, 3) and the player starts at the origin, too far away to trigger a
		// swoop.
		GameObject bat = Obj("Bat", "Enemy", 10, 3);
		bat.AddComponent<Rigidbody2D>().gravityScale = 0;
		Bat_Enemy be = bat.AddComponent<Bat_Enemy>();
		be.deadFly = Obj("DeadFly");
		be.normalBat = Obj("NormalBat");
		be.hangingBat = Obj("HangingBat");
		be.deadFly.SetActive(false);
		be.normalBat.SetActive(false);
		Host.Frame();
		Assert.False(be.swooped);

		// At (9, 1) the player is near enough. The bat turns on gravity and, after 0.3 s, flies
		// left at 5 toward the player's lower x.
		stage.player.transform.position = new Vector3(9, 1, 0);
		Host.Frame();
		Assert.True(be.swooping);
		Assert.True(be.normalBat.activeSelf && !be.hangingBat.activeSelf);
		Assert.Equal(1, bat.GetComponent<Rigidbody2D>().gravityScale);
		Host.Run(0.3f);
		Assert.Equal(-5, bat.GetComponent<Rigidbody2D>().velocity.x);

		GameObject bullet = Obj("Bullet", "Bullet");
		// A bullet kills the bat, switches it to layer 8 and disables it after 3 s.
		Host.Trigger("OnTriggerStay2D", Col(bullet), Col(bat));
		Assert.True(be.dead && be.deadFly.activeSelf);
		Assert.Equal(8, bat.layer);
		Host.Run(3.1f);
		Assert.False(bat.activeSelf);
	}

	[Fact]
	public void BossesWakeHurtThePlayerAndDie()
	{
		Stage(2);
		GameObject flyer = Obj("Flyer", "Enemy", 5);
		BossFlyer bf = flyer.AddComponent<BossFlyer>();
		bf.life = 2;
		// All three drop fields use one prefab, so one death leaves three Drop objects.
		bf.deadFly = Prefab("Drop");
		bf.dropObject = Prefab("Drop");
		bf.splat = Prefab("Drop");
		Collider2D flyerCol = Col(flyer);
		flyer.SetActive(false);
		GameObject wake = Obj("BossTrigger");
		wake.AddComponent<BossTrigger>().boss = flyer;
		// The boss starts disabled, and the player entering the wake trigger turns it on.
		Host.Trigger("OnTriggerStay2D", stage.playerCollider, Col(wake));
		Assert.True(flyer.activeSelf);

		Host.Trigger("OnTriggerStay2D", stage.playerCollider, flyerCol);
		Assert.Equal(2, lep_inGameUI.lifes);
		Assert.False(stage.player.activeSelf);
		bf.Attack();
		bf.Attack();
		Host.Frame();
		Assert.False(flyer.activeSelf);
		Assert.Equal(3, Count("Drop"));

		GameObject boss = Obj("Boss", "Enemy");
		Boss_Script bs = boss.AddComponent<Boss_Script>();
		bs.anim = boss.AddComponent<Animator>();
		bs.enemySmash = Prefab("Smash");
		bs.dropedObject = Prefab("Key");
		GameObject body = Obj("Body", "Player");
		Host.Trigger("OnTriggerStay2D", Col(body), Col(boss));
		// Two contacts with the same body set one animator trigger, not two.
		Host.Trigger("OnTriggerStay2D", body.GetComponent<Collider2D>(), boss.GetComponent<Collider2D>());
		Assert.Single(bs.anim.triggers);
		bs.Attack();
		// As with lep_Enemy, the second hit comes 0.6 s after the first.
		Host.Run(0.6f);
		bs.Attack();
		Assert.False(boss.activeSelf);
		Assert.Equal(1, Count("Key"));
		Assert.Contains("Error: SendMessage StopStill has no receiver!", Debug.logged);
	}

	[Fact]
	public void StompBouncesThePlayerAndAttacksFromTop()
	{
		Stage(2);
		GameObject feet = Obj("Feet");
		feet.transform.parent = stage.player.transform;
		Attacker at = feet.AddComponent<Attacker>();
		at.player = stage.player;
		GameObject boss = Obj("Boss", "Enemy");
		Boss_Script bs = boss.AddComponent<Boss_Script>();
		bs.cannotAttackFromTop = true;
		bs.enemySmash = Prefab("Smash");
		Body.velocity = new Vector2(3, -4);
		// Landing on the boss while moving at (3, -4) takes one life, leaving 1, and replaces the
		// player's velocity with (0, 6).
		Enter(Col(feet), Col(boss));
		Assert.Equal(1, bs.life);
		Assert.Equal(new Vector2(0, 6).ToString(), Body.velocity.ToString());

		GameObject spring = Obj("Spring", "Spring");
		// After 0.6 s, a spring under the feet launches the player upward at 18.
		Host.Run(0.6f);
		Enter(feet.GetComponent<Collider2D>(), Col(spring));
		Assert.Equal(18, Body.velocity.y, 3);
	}

	[Fact]
	public void ChaserFollowsPausesOnThePlayerAndResetsWhenThePlayerIsDead()
	{
		Stage(2);
		GameObject chaser = Obj("Chaser", "Enemy");
		AiZ ai = chaser.AddComponent<AiZ>();
		// With the target at x 10, the chaser is near x 3 on y 0 after one second, about 3 units a
		// second.
		ai.target = Obj("Target", "Untagged", 10).transform;
		Host.Run(1);
		Assert.Equal(3, chaser.transform.position.x, 1);
		Assert.Equal(0, chaser.transform.position.y, 3);

		// Touching the player halts the chaser for about a second; it moves again before 2.1 s.
		Enter(Col(chaser), stage.playerCollider);
		float x = chaser.transform.position.x;
		Host.Run(1);
		Assert.Equal(x, chaser.transform.position.x);
		Host.Run(1.1f);
		Assert.True(chaser.transform.position.x > x);

		// isDead is static. One frame of it sends the chaser back to x 0, and clearing it at once
		// keeps later tests unaffected.
		playerControls.isDead = true;
		Host.Frame();
		playerControls.isDead = false;
		Assert.Equal(0, chaser.transform.position.x);
	}

	[Fact]
	public void HazardsMoveDropSwitchAimHopAndHide()
	{
		Stage(2);
		GameObject jumper = Obj("FireJumper");
		fireJumper fj = jumper.AddComponent<fireJumper>();
		// With cancelTime 1, the jumper sits near y 1 after 1.5 s and no longer counts the player
		// as in range.
		fj.cancelTime = 1;
		Enter(Col(jumper), stage.playerCollider);
		Host.Run(1.5f);
		Assert.Equal(1, jumper.transform.position.y, 1);
		Assert.False(fj.inRange);

		GameObject drop = Obj("Drop");
		dropBox db = drop.AddComponent<dropBox>();
		db.box = Obj("Box");
		Col(db.box);
		db.rb = db.box.AddComponent<Rigidbody2D>();
		db.rb.isKinematic = true;
		// The player entering the drop trigger releases the box within 0.6 s: its collider turns
		// off and its body is no longer kinematic.
		Enter(Col(drop), stage.playerCollider);
		Host.Run(0.6f);
		Assert.False(db.box.GetComponent<Collider2D>().enabled || db.rb.isKinematic);

		GameObject ray = Obj("Ray", "Untagged", 20, 0);
		ray.AddComponent<platformRay>();
		GameObject platform = Obj("PLATFORM", "Untagged", 20, 2);
		// A platform on layer 17 above the ray at x 20 moves to layer 8; at x 30, off the ray, it
		// returns to 17.
		platform.layer = 17;
		Col(platform);
		Host.Frame();
		Assert.Equal(8, platform.layer);
		platform.transform.position = new Vector3(30, 2, 0);
		Host.Frame();
		Assert.Equal(17, platform.layer);

		GameObject turret = Obj("Turret", "Untagged", 4, 1);
		lookAt2D aim = turret.AddComponent<lookAt2D>();
		// follow is called before a target is set. With the target straight above at (4, 6), the
		// turret's up vector points along +y.
		aim.follow();
		aim.target = Obj("Aim", "Untagged", 4, 6).transform;
		Host.Frame();
		Assert.Equal(1, turret.transform.up.y, 3);

		GameObject hop = Obj("Hop");
		hop.AddComponent<Rigidbody2D>();
		hop.AddComponent<deadJump>();
		Host.Frame();
		// deadJump gives an upward speed of 3 on its first frame and disables the object within 3
		// s.
		Assert.Equal(3, hop.GetComponent<Rigidbody2D>().velocity.y, 3);
		Host.Run(3);
		Assert.False(hop.activeSelf);

		GameObject end = Obj("End");
		end.AddComponent<endScript>();
		Enter(Col(end), stage.playerCollider);
		Assert.False(end.activeSelf);
	}

	// A keyboard player (lep_Mover) on its own, its HUD present but not started.
	lep_Mover Mover()
	{
		// The mover respawns at this object, here the origin, as the respawn test shows.
		Obj("PlayerPosition", "PlayerPosition");
		GameObject ui = Obj("MainUI", "MainUI");
		// The HUD is present for its statics but disabled so it doesn't start; lives start at 3.
		ui.AddComponent<lep_inGameUI>().enabled = false;
		lep_inGameUI.lifes = 3;
		GameObject player = Obj("Player", "Player");
		player.AddComponent<Rigidbody2D>();
		Col(player);
		lep_Mover m = player.AddComponent<lep_Mover>();
		m.anim = player.AddComponent<Animator>();
		m.playerSmash = Prefab("Smash");
		m.playerSprite = Obj("Sprite");
		m.gun = Obj("Gun");
		m.head = Obj("Head");
		m.head.SetActive(false);
		Host.Frame();
		return m;
	}

	[Fact]
	public void GroundSensorsTellThePlayer()
	{
		lep_Mover m = Mover();
		GameObject sensor = Obj("Grounder");
		sensor.transform.parent = m.transform;
		sensor.AddComponent<lep_Grounder>();
		sensor.AddComponent<lep_JumpStopper>();
		// jump sets jumping, and touching a GroundBottom-tagged object through the child sensor
		// clears it.
		m.jump();
		Assert.True(m.grounded && m.jumping);
		Enter(Col(sensor), Col(Obj("Bottom", "GroundBottom")));
		Assert.False(m.jumping);
		Enter(sensor.GetComponent<Collider2D>(), Col(Obj("Floor", "Ground")));
		Assert.False(m.grounded);
		Assert.True(m.head.activeSelf);
	}

	[Fact]
	public void VulnerablePlayerTouchingAnEnemyLosesALifeAndTheGame()
	{
		// Built during the load so the HUD sees it. Disabled afterward, it comes back when the
		// player dies with enemysResetOnPlayerDeath set.
		GameObject killed = null;
		Stage(2, () => { killed = Obj("Killed", "Enemy"); });
		stage.hud.enemysResetOnPlayerDeath = true;
		killed.SetActive(false);
		GameObject enemy = Obj("Enemy", "Enemy", 1);
		// While the player is invincible, touching an enemy costs nothing.
		stage.controller.invincible = true;
		Host.Collide(stage.playerCollider, Col(enemy));
		Assert.Equal(3, lep_inGameUI.lifes);

		stage.controller.invincible = false;
		Host.Collide(stage.playerCollider, enemy.GetComponent<Collider2D>());
		Host.Frame();
		Assert.Equal(2, lep_inGameUI.lifes);
		Assert.True(killed.activeSelf);
		Assert.False(stage.player.activeSelf);
		Assert.True(stage.controller.deadplayer.activeSelf);
		Assert.True(stage.hud.GO_Panel.IsVisible);
	}

	[Fact]
	public void LavaHurtsAndCheckpointMovesTheRespawnPoint()
	{
		Stage(2);
		GameObject cp = Obj("CheckPoint", "Untagged", -3);
		cp.AddComponent<checkPoint>();
		GameObject lava = Obj("Lava", "Untagged", 5);
		lava.AddComponent<lava_Script>();
		Host.Frame();
		Enter(Col(cp), stage.playerCollider);
		// Entering a checkpoint moves the respawn point to its x and puts the checkpoint on layer
		// 8.
		Assert.Equal(-3, stage.playerPosition.position.x);
		Assert.Equal(8, cp.layer);

		stage.player.transform.position = new Vector3(5, 0, 0);
		// Lava costs one life and returns the player to the checkpoint at -3.
		Enter(Col(lava), stage.playerCollider);
		Assert.Equal(2, lep_inGameUI.lifes);
		Assert.Equal(-3, stage.player.transform.position.x);
	}

	[Fact]
	public void KeyboardPlayerRespawnsTwoSecondsAfterAHit()
	{
		lep_Mover m = Mover();
		m.transform.position = new Vector3(4, 0, 0);
		Host.Collide(m.GetComponent<Collider2D>(), Col(Obj("Enemy", "Enemy", 4)));
		Assert.True(m.dead);
		Assert.Equal(2, lep_inGameUI.lifes);
		Assert.False(m.playerSprite.activeSelf);
		// The mover stays dead at x 4 at 1.9 s and is back at the origin, alive, by 2.1 s.
		Host.Run(1.9f);
		Assert.Equal(4, m.transform.position.x);
		Host.Run(0.2f);
		Assert.Equal(0, m.transform.position.x);
		Assert.False(m.dead);
		Assert.True(m.playerSprite.activeSelf && m.GetComponent<Collider2D>().enabled);
	}

	[Fact]
	public void DoorWithEnoughKeysUnlocksNextStageAndShowsStarsPerGem()
	{
		Stage(2);
		// Door(1, 1) needs one key and stands at x 1, and walking right for 1.5 s reaches it.
		doorScript door = stage.Door(1, 1);
		lep_inGameUI.key = 1;
		lep_inGameUI.gems = 2;
		stage.controller.MoveRight();
		stage.Walk(1.5f);

		// Level 2 is world 1 stage 1, so clearing it opens stage 2. Two gems light two of the
		// three stars.
		Assert.Equal(2, PlayerPrefs.GetInt("World_1"));
		Assert.Contains("UpFlag", door.poleAnim.triggers);
		Assert.True(stage.hud.WIN_Panel.IsVisible);
		Assert.True(stage.hud.star.IsEnabled && stage.hud.star2.IsEnabled);
		Assert.False(stage.hud.star3.IsEnabled);
	}

	// A door where the player stands, started.
	doorScript Door(int keysNeeded)
	{
		// The second argument is the door's position, and 0 puts the door on the player.
		doorScript door = stage.Door(keysNeeded, 0);
		Host.Frame();
		return door;
	}

	[Fact]
	public void TooFewKeysKeepTheDoorShut()
	{
		Stage(2);
		doorScript door = Door(2);
		lep_inGameUI.key = 1;
		Enter(stage.playerCollider, door.GetComponent<Collider2D>());
		// One key short, the door stays shut after 1.2 s, with no progress stored and no win
		// shown.
		Host.Run(1.2f);
		Assert.False(door.exited);
		Assert.Equal(0, PlayerPrefs.GetInt("World_1"));
		Assert.False(stage.hud.WIN_Panel.IsVisible);
	}

	[Fact]
	public void LastStageOfAWorldOpensTheGateAndProgressIsNeverLowered()
	{
		Stage(5);
		// Level 5's door raises World_1 to 5 and opens World_Gate.
		Enter(stage.playerCollider, Door(0).GetComponent<Collider2D>());
		Assert.Equal(5, PlayerPrefs.GetInt("World_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("World_Gate"));

		Stage(7);
		// With World_2 already at 4, level 7's door leaves it at 4.
		PlayerPrefs.SetInt("World_2", 4);
		Enter(stage.playerCollider, Door(0).GetComponent<Collider2D>());
		Assert.Equal(4, PlayerPrefs.GetInt("World_2"));
	}

	[Fact]
	public void WinLightsOneStarPerGem()
	{
		Stage(2);
		lep_inGameUI.gems = 3;
		stage.hud.haveWon();
		Host.Frame();
		Assert.True(stage.hud.star.IsEnabled && stage.hud.star2.IsEnabled && stage.hud.star3.IsEnabled);
		lep_inGameUI.gems = 1;
		// Stars are redrawn each frame from the gem count, and winning also disables the
		// controller.
		Host.Frame();
		Assert.True(stage.hud.star.IsEnabled);
		Assert.False(stage.hud.star2.IsEnabled || stage.hud.star3.IsEnabled);
		Assert.False(stage.controller.enabled);
	}

	[Fact]
	public void HudShowsCountersKeysShootButtonAndFadesIn()
	{
		// The label shows level 3 as stage 2.
		Stage(3);
		Assert.Equal("Level 2", stage.hud.stageText.Text);
		PlayerPrefs.SetInt("stars", 7);
		PlayerPrefs.SetInt("Lep_Ammo", 2);
		lep_inGameUI.gems = 1;
		lep_inGameUI.key = 2;
		lep_inGameUI.continues = 3;
		Host.Frame();
		Assert.Equal("7", stage.hud.starsCounter.Text);
		Assert.Equal("2", stage.hud.ammoCounter.Text);
		Assert.Equal("1", stage.hud.gemCounter.Text);
		Assert.Equal("3", stage.hud.continuesCounter.Text);
		Assert.True(stage.hud.key_1.IsVisible && stage.hud.key_2.IsVisible);
		Assert.True(stage.hud.normalGunButton.IsVisible);
		// The shoot button shows only while ammo is above 0.
		PlayerPrefs.SetInt("Lep_Ammo", 0);
		Host.Frame();
		Assert.False(stage.hud.normalGunButton.IsVisible);

		// Two seconds in, the black bar is fading and the start panel is still up. By four seconds
		// the panel is hidden and disabled.
		Host.Run(2);
		Assert.True(stage.hud.topBlackBG.Opacity < 1);
		Assert.True(stage.hud.startingPanel.IsVisible);
		Host.Run(2);
		Assert.False(stage.hud.startingPanel.IsVisible || stage.hud.startingPanel.IsEnabled);
	}

	[Fact]
	public void HeartsFollowLivesAndNoLivesIsGameOver()
	{
		Stage(2);
		lep_inGameUI.lifes = 2;
		Host.Frame();
		// Lost hearts drop to opacity 0.5, while kept ones stay at 1.
		Assert.Equal(0.5f, stage.hud.heart3.Opacity);
		Assert.Equal(1, stage.hud.heart2.Opacity);
		lep_inGameUI.lifes = 1;
		Host.Frame();
		Assert.Equal(0.5f, stage.hud.heart2.Opacity);
		Assert.True(lep_inGameUI.lastLife);
		// Three AddLife calls from 1 life stop at 3 lives, and the last-life flag clears.
		stage.hud.AddLife();
		stage.hud.AddLife();
		stage.hud.AddLife();
		Host.Frame();
		Assert.Equal(3, lep_inGameUI.lifes);
		Assert.False(lep_inGameUI.lastLife);
		lep_inGameUI.lifes = 0;
		Host.Frame();
		Assert.Equal(0.5f, stage.hud.heart1.Opacity);
		Assert.True(stage.hud.GO_Panel.IsVisible);
	}

	[Fact]
	public void NextCompletesTheLevelWithItsStarsAndLoadsTheNext()
	{
		Stage(2);
		// Level 3 must be registered for next to load it.
		Host.AddLevel(3, "Level_3", null);
		lep_inGameUI.gems = 2;
		// With two gems, Level_2 is marked completed with star_2 set and star_3 not, Level is set
		// to 1, and then level 3 loads.
		stage.hud.next();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2/completed"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2/star_2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_2/star_3"));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LastStageAndRestartWithoutContinuesGoBackToTheLevels()
	{
		Stage(2);
		Host.AddLevel(224, "Main", null);
		stage.hud.lastStage = true;
		Lep_Main_UI.worldDone = false;
		// lastStage sends next to the Main level and sets worldDone for the menu.
		stage.hud.next();
		Host.Frame();
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.True(Lep_Main_UI.worldDone);

		Stage(2);
		lep_inGameUI.continues = 1;
		// A restart with one continue spends it and reloads level 2. With none left, continues
		// refill to 3 and the Main level loads.
		stage.hud.restartStage();
		Host.Frame();
		Assert.Equal(0, lep_inGameUI.continues);
		Assert.Equal(2, Application.loadedLevel);
		stage.hud.restartStage();
		Host.Frame();
		Assert.Equal(3, lep_inGameUI.continues);
		Assert.Equal(224, Application.loadedLevel);
	}

	[Fact]
	public void PauseShootAndAddLifeButtons()
	{
		Stage(2);
		stage.hud.pause();
		Assert.Equal(0, Time.timeScale);
		stage.hud.unPause();
		Assert.Equal(1, Time.timeScale);
		PlayerPrefs.SetInt("Lep_Ammo", 2);
		stage.controller.gunOn();
		Host.Frame();
		// One shoot press spends one ammo, 2 to 1.
		stage.hud.shoot();
		Assert.Equal(1, PlayerPrefs.GetInt("Lep_Ammo"));
		lep_inGameUI.lifes = 1;
		stage.hud.AddLife();
		Assert.Equal(2, lep_inGameUI.lifes);
	}

	static dfPanel[] Panels(int n)
	{
		dfPanel[] panels = new dfPanel[n];
		for (int i = 0; i < n; i++)
		{
			panels[i] = Obj("Panel").AddComponent<dfPanel>();
			panels[i].IsEnabled = false;
			panels[i].Opacity = 0.5f;
		}
		return panels;
	}

	[Fact]
	public void StagesAndWorldsOpenByProgressAndCheatsApply()
	{
		// World_1 at 2 opens w1 indices 0 to 2, and World_3 at 4 opens up to index 4. World_2
		// unset leaves index 1 shut, and World_Gate at 1 opens worlds[0] only.
		PlayerPrefs.SetInt("World_1", 2);
		PlayerPrefs.SetInt("World_3", 4);
		PlayerPrefs.SetInt("World_Gate", 1);
		Button_Unlocker bu = Obj("Unlocker").AddComponent<Button_Unlocker>();
		bu.w1_Stages = Panels(5);
		bu.w2_Stages = Panels(5);
		bu.w3_Stages = Panels(5);
		bu.w4_Stages = Panels(5);
		bu.w5_Stages = Panels(5);
		bu.worlds = Panels(4);
		// starCheat writes 5000 stars and 10000 ammo.
		bu.starCheat = true;
		Host.Frame();
		Assert.True(bu.w1_Stages[2].IsEnabled);
		Assert.Equal(1, bu.w1_Stages[2].Opacity);
		Assert.False(bu.w1_Stages[3].IsEnabled || bu.w2_Stages[1].IsEnabled);
		Assert.True(bu.w3_Stages[4].IsEnabled);
		Assert.True(bu.worlds[0].IsEnabled);
		Assert.False(bu.worlds[1].IsEnabled);
		Assert.Equal(5000, PlayerPrefs.GetInt("stars"));
		Assert.Equal(10000, PlayerPrefs.GetInt("Lep_Ammo"));
		bu.exitGame();
		Assert.True(Application.quitRequested);

		Button_Unlocker reset = Obj("Unlocker").AddComponent<Button_Unlocker>();
		// resetPlayerPrefs clears progress on start.
		reset.resetPlayerPrefs = true;
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("World_1"));
	}

	[Fact]
	public void PickingAStageZoomsAndLoadsItOnceASecondLater()
	{
		Host.AddLevel(225, "Stage_1", null);
		GameObject cam = Obj("UI Camera", "UI_Camera");
		Camera c = cam.AddComponent<Camera>();
		levelSelected ls = cam.AddComponent<levelSelected>();
		ls.blackFade = Obj("Fade").AddComponent<dfSprite>();
		ls.blackFade.IsVisible = false;
		ls.blackFade.Opacity = 0;
		platformer_LevelSelector sel = Obj("Stage1Button").AddComponent<platformer_LevelSelector>();
		sel.levelName = "Stage_1";
		sel.loading = Obj("Loading").AddComponent<dfPanel>();
		sel.loading.IsVisible = false;
		Host.Frame();
		// The second LoadLevel adds no second load and no second log line.
		sel.LoadLevel();
		sel.LoadLevel();
		// At 0.5 s the loading panel and fade show and the camera zooms in below size 5, but level
		// 225 loads only after about a second.
		Host.Run(0.5f);
		Assert.True(sel.loading.IsVisible && ls.blackFade.IsVisible);
		Assert.True(c.orthographicSize < 5);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.6f);
		Assert.Equal(225, Application.loadedLevel);
		Assert.Single(Debug.logged.FindAll(l => l == "level name is Stage_1"));
	}

	[Fact]
	public void ClickLoadsItsSceneExitHidesOnIosAndMusicChanges()
	{
		Host.AddLevel(102, "GameSelection", null);
		GameObject button = Obj("Button");
		button.AddComponent<Button_Event>().targetScene = "GameSelection";
		// With appstore set to "ios", the exit button is hidden and disabled.
		PlayerPrefs.SetString("appstore", "ios");
		ButtonSwitcher sw = Obj("Switcher").AddComponent<ButtonSwitcher>();
		sw.exitButton = Obj("Exit").AddComponent<dfButton>();
		GameObject music = Obj("Music", "Music");
		AudioSource source = music.AddComponent<AudioSource>();
		musicSwitcher ms = Obj("MusicSwitcher").AddComponent<musicSwitcher>();
		ms.gameMusic = new AudioClip();
		Host.Frame();
		Assert.False(sw.exitButton.IsVisible || sw.exitButton.IsEnabled);
		Assert.Same(ms.gameMusic, source.clip);
		Assert.True(source.isPlaying);

		// A click loads the scene named in targetScene, here level 102.
		button.SendMessage("OnClick");
		Host.Frame();
		Assert.Equal(102, Application.loadedLevel);
	}
}

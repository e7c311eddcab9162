/*
 * Checks the movement scripts by setting input axes and buttons, running engine time and measuring
 * positions. Checks the player animation and attack scripts through the textures they show, the
 * cursor that is drawn, the movement speed they set and what they spawn or destroy. Fill names
 * each asset after its field, so the texture and cursor checks compare field names.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : Scene {
	[Fact]
	public void CamRelativeWalksAlongTheCameraJumpsAndStops() {
		// A camera yaw of 90 makes forward point along +x. One second of Vertical input ends near
		// x = 3, which is 3 units per second, and the 20-degree pitch does not lift the player off
		// y = 0.
		Add<Camera>("MainCamera").transform.eulerAngles = new Vector3(20, 90, 0);
		var player = Add<PM_CamRelative_Jumping>("Player").transform;
		Input.SetAxis("Vertical", 1);
		Engine.Run(1);
		Near(new Vector3(3, 0, 0), player.position, 0.1f);
		// Holding Jump for 0.2 s lifts the player above 0.3. Two seconds after release, the player
		// has landed at y = 0 and no longer drifts.
		Input.SetButton("Jump", true);
		Engine.Run(0.2f);
		Assert.True(player.position.y > 0.3f);
		Input.SetButton("Jump", false);
		Input.SetAxis("Vertical", 0);
		Engine.Run(2);
		var stopped = player.position;
		Engine.Run(0.5f);
		Assert.Equal(0, stopped.y);
		Assert.Equal(stopped, player.position);
	}

	[Fact]
	public void CamRelativeV2WalksOnItsOwnAxesWithSmoothedInput() {
		// No camera is added, so the script follows the player's own yaw of 90. The range allows
		// for input that does not reach full speed at once.
		var player = Add<PM_CamRelative_Jumping_v2>().transform;
		player.eulerAngles = new Vector3(0, 90, 0);
		Input.SetAxis("Vertical", 1);
		Engine.Run(1);
		Assert.InRange(player.position.x, 3.5f, 4.2f);
		Input.SetButton("Jump", true);
		Engine.Run(0.1f);
		Assert.True(player.position.y > 0.3f);
		Input.SetButton("Jump", false);
		Engine.Run(1);
		Assert.Equal(0, player.position.y);
	}

	[Fact]
	public void JumpingTestSteersOnlyOnTheGround() {
		// One frame with Jump held starts the jump. Horizontal input while airborne leaves x at 0,
		// and x only moves once the player has landed.
		var player = Add<PM_JumpingTest>().transform;
		player.gameObject.AddComponent<CharacterController>();
		Engine.Frame();
		Input.SetButton("Jump", true);
		Engine.Frame();
		Input.SetButton("Jump", false);
		Input.SetAxis("Horizontal", 1);
		Engine.Run(0.4f);
		Assert.InRange(player.position.y, 1.4f, 1.7f);
		Assert.Equal(0, player.position.x);
		Engine.Run(1);
		Assert.Equal(0, player.position.y);
		Assert.True(player.position.x > 1);
	}

	[Fact]
	public void PlaneFliesAlongItsForward() {
		// After one second the plane is near x = 25, which is 25 units per second along its
		// forward.
		var plane = Add<PlaneMvmt>().transform;
		plane.eulerAngles = new Vector3(0, 90, 0);
		Engine.Run(1);
		Near(new Vector3(25, 0, 0), plane.position);
	}

	/// <summary>A grounded player with the animation script of the given type, its movement script
	/// switched off.</summary>
	static dynamic Player(Type animations) {
		var player = new GameObject("Player", typeof(MeshRenderer), typeof(AnimatedTextureUV), typeof(CustomMouse), typeof(PM_CamRelative_Jumping)) { tag = "Player" };
		// Moving down grounds the character controller. Because the movement script is disabled,
		// the animation script's effects can be checked on their own.
		player.GetComponent<PM_CamRelative_Jumping>().enabled = false;
		player.GetComponent<CharacterController>().Move(Vector3.down);
		dynamic script = player.AddComponent(animations);
		script.myAnimateScript = player.GetComponent<AnimatedTextureUV>();
		script.myCharacterMesh = player.GetComponent<MeshRenderer>();
		script.myCustomMouse = player.GetComponent<CustomMouse>();
		script.myPlayerMovement = player.GetComponent<PM_CamRelative_Jumping>();
		script.myAttack = Prefab("Attack");
		// The attack point sits at (1, 0, 0), so a spawned Attack object can be found at that
		// position.
		script.myAttackPoint = At(1, 0, 0);
		return Fill((Component) script);
	}

	static string Shown(dynamic script) => script.myCharacterMesh.material.mainTexture.name;

	/// <summary>
	/// Single requires exactly one GUI draw, the cursor, whose name is its CustomMouse field name.
	/// </summary>
	static string Cursor() => ((UnityEngine.Object) GUI.drawn.Single().content).name;

	[Fact]
	public void PlayerAnimationsStates() {
		var player = Player(typeof(PlayerAnimations));
		// Standing still runs the animation at 0 fps. Moving with CamLook held runs it at 5 fps
		// and shows the camera cursor.
		Engine.Run(0.2f);
		Assert.Equal(0, player.myAnimateScript.framesPerSecond);
		Assert.Equal("myPlayerStand", Shown(player));
		Input.SetAxis("Horizontal", 1);
		Input.SetButton("CamLook", true);
		Engine.Frame();
		Assert.Equal(5, player.myAnimateScript.framesPerSecond);
		Assert.Equal("myCameraMouse", Cursor());
		Press("CamLook");
		Assert.Equal("myRegMouse", Cursor());
		// Drawing halves the speed from 3 to 1.5, switches the cursor and shows the draw texture.
		// After half a second, drawing again restores the speed and the cursor.
		Press("Draw");
		Assert.Equal(1.5f, player.myPlayerMovement.speed);
		Assert.Equal("myAttackMouse", Cursor());
		Assert.Equal("myPlayerDraw", Shown(player));
		Press("Attack");
		Assert.Equal("myPlayerAttack", Shown(player));
		Near(new Vector3(1, 0, 0), GameObject.FindWithTag("Attack").transform.position);
		Engine.Run(0.5f);
		Press("Draw");
		Assert.Equal(3f, player.myPlayerMovement.speed);
		Assert.Equal("myRegMouse", Cursor());
		// A hurt switch of 1 shows the hurt texture. Once 0.8 s have passed, a jump shows the jump
		// texture.
		player.myHurtSwitch = 1;
		Engine.Frame();
		Assert.Equal("myPlayerHurt", Shown(player));
		Engine.Run(0.8f);
		Input.SetButton("Jump", true);
		Engine.Frame();
		Assert.Equal("myPlayerJump", Shown(player));
	}

	[Fact]
	public void DrawWaitsOutItsDebounce() {
		var player = Player(typeof(PlayerAnimations));
		// A Draw press at the very start is ignored. After 0.2 s the first press draws, and the
		// immediate second press is ignored.
		Press("Draw");
		Assert.Equal(0, player.myDrawSwitch);
		Engine.Run(0.2f);
		Press("Draw");
		Press("Draw");
		Assert.Equal(1, player.myDrawSwitch);
		Assert.Equal(1.5f, player.myPlayerMovement.speed);
	}

	[Fact]
	public void BackupAnimationsRepeatAHeldAttack() {
		var player = Player(typeof(BACKUP_PlayerAnimations2205));
		Engine.Run(0.2f);
		Press("Draw");
		Assert.Equal("myPlayerDraw", Shown(player));
		// Holding Attack for one second plays the attack sound 3 times.
		Input.SetButton("Attack", true);
		Engine.Run(1);
		Assert.Equal("myPlayerAttack", Shown(player));
		Assert.Equal(3, ((System.Collections.Generic.List<AudioClip>) player.mySFXAudio.oneShots).FindAll(c => c.name == "mySFXAttack").Count);
	}

	[Fact]
	public void AttackBoxHitsDestructiblesAndEnemies() {
		// An attack value of 1 destroys a Destructible. It takes an enemy from 2 HP to 1, and the
		// box removes itself after the hit.
		MasterVar.gRadigetAttack = 1;
		var box = Add<AttackBoxScript>();
		var crate = Add<Collider>("Destructible");
		box.OnTriggerEnter(crate);
		Gone(crate.gameObject);
		var enemy = new GameObject("Enemy", typeof(Collider), typeof(EnemyHP), typeof(MeshRenderer)) { tag = "Enemy" };
		var hurt = Fill(enemy.AddComponent<EnemyHurtAnim>());
		var walk = hurt.myEnemyMesh.material.mainTexture = new Texture2D(1, 1);
		enemy.GetComponent<EnemyHP>().myHP = 2;
		box.OnTriggerEnter(enemy.GetComponent<Collider>());
		Gone(box);
		Assert.Equal(1, enemy.GetComponent<EnemyHP>().myHP);
		// The hurt texture shows on the next frame, and after a second the walk texture returns
		// with the switch at 0. A second hit at 1 HP removes the enemy.
		Engine.Frame();
		Assert.Same(hurt.myEnemyHurt, hurt.myEnemyMesh.material.mainTexture);
		Engine.Run(1);
		Assert.Same(walk, hurt.myEnemyMesh.material.mainTexture);
		Assert.Equal(0, hurt.myHurtSwitch);
		Add<AttackBoxScript>().OnTriggerEnter(enemy.GetComponent<Collider>());
		Engine.Frame();
		Gone(enemy);
	}
}

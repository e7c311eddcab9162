/*
 * Drives the enemy and hazard scripts frame by frame and checks where they move, when they jump,
 * what they spawn and when they are destroyed. Mover gives a script a CharacterController, whose
 * Move stops downward motion at a floor of y = 0, and places a Player-tagged collider at the given
 * point. Highest samples the height after each frame, because the final height alone would miss a
 * jump that has already come back down. Spawned copies are found by their tag through FindWithTag.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnemyTests : Scene {
	static T Mover<T>(float x, float y, float z) where T : Component {
		var mover = Add<T>();
		mover.gameObject.AddComponent<CharacterController>();
		Add<Collider>("Player").transform.position = new Vector3(x, y, z);
		return mover;
	}

	/// <summary>How high it gets in the seconds run.</summary>
	static float Highest(Component mover, float seconds) {
		// It runs seconds × 64 frames, so 0.5 gives 32 frames, and keeps the greatest y. The
		// maximum starts at 0, so a mover that never rises reports exactly 0.
		var highest = 0f;
		for (var frame = 0; frame < seconds * 64; frame++) {
			Engine.Frame();
			highest = System.Math.Max(highest, mover.transform.position.y);
		}
		return highest;
	}

	[Fact]
	public void MoveAwayFromPlayerBacksOff() {
		var mover = Mover<MoveAwayFromPlayer>(0, 0, 10);
		Engine.Run(1);
		// With the player 10 ahead on +z, one second of frames leaves the mover at (0,0,-2): 2
		// units straight away from the player.
		Near(new Vector3(0, 0, -2), mover.transform.position);
	}

	[Fact]
	public void MoveTowardsObjectReaimsOnItsTimer() {
		var mover = Mover<MoveTowardsObject>(0, 0, 0);
		mover.myTarget = At(10, 0, 0).gameObject;
		Engine.Run(0.9f);
		// For 0.9 s, x stays exactly 0 although the target is on +x, while z has passed 1.5. So
		// the mover keeps its first heading until its timer re-aims it, and 0.5 s later it has
		// turned toward the target.
		Assert.Equal(0, mover.transform.position.x);
		Assert.True(mover.transform.position.z > 1.5f);
		Engine.Run(0.5f);
		Assert.True(mover.transform.position.x > 0.5f);
	}

	[Fact]
	public void MoveTowardsPlayerJumpsAtAHigherPlayer() {
		var mover = Mover<MoveTowardsPlayer>(0, 1, 20);
		mover.myJumpSwitch = 1;
		// The player is 1 higher and 20 away. Within 0.5 s the mover rises above 0.5 while also
		// closing in along +z.
		Assert.True(Highest(mover, 0.5f) > 0.5f);
		Assert.True(mover.transform.position.z > 0);
	}

	[Fact]
	public void MoveTowardsPlayerJumpsOnlyWhenItShould() {
		var level = Mover<MoveTowardsPlayer>(0, 0, 10);
		level.myJumpSwitch = 1;
		var constant = Add<MoveTowardsPlayer>();
		constant.gameObject.AddComponent<CharacterController>();
		constant.myJumpSwitch = constant.myConstantJump = 1;
		// Level with the player, the first mover never leaves the floor, so its highest point is
		// exactly 0. The second, with myConstantJump set, rises within 0.1 s even so.
		Assert.Equal(0, Highest(level, 0.1f));
		Assert.True(Highest(constant, 0.1f) > 0.05f);
	}

	[Fact]
	public void MoveTowardsPlayerJumpingJumpsAwayFromAHigherPlayer() {
		var mover = Mover<MoveTowardsPlayer_Jumping>(0, 1, 20);
		Assert.True(Highest(mover, 0.5f) > 0.5f);
		// Here the same higher player makes the mover jump, but it ends up behind its start, at
		// negative z.
		Assert.True(mover.transform.position.z < 0);
	}

	[Fact]
	public void WanderNoGravPicksANewHeadingEachInterval() {
		for (var i = 0; i < 10; i++) {
			var other = Add<Wander_NoGrav>();
			Engine.Frame();
			// After one frame, each fresh wanderer's heading is within 61 degrees of its current
			// yaw.
			Assert.InRange(other.heading - other.transform.eulerAngles.y, -61, 61);
		}
		var wander = Add<Wander_NoGrav>();
		var headings = new List<float>();
		for (var frame = 0; frame < 190; frame++) {
			Engine.Frame();
			if (!headings.Contains(wander.heading)) {
				headings.Add(wander.heading);
			}
		}
		// Over 190 frames the heading takes exactly three values, and the last change is at most
		// 30 degrees. targetRotation.y holds the latest heading, and the wanderer has drifted 10
		// to 15 units from the origin.
		Assert.Equal(3, headings.Count);
		Assert.InRange(headings[2] - headings[1], -30, 30);
		Assert.Equal(headings[2], wander.targetRotation.y);
		Assert.InRange(wander.transform.position.magnitude, 10, 15);
	}

	[Fact]
	public void BirdFliesOffWhenTouchedAndIsGoneAfterItsTime() {
		var bird = new GameObject("Bird", typeof(CharacterController), typeof(xBirdFlight), typeof(DestroyAfterX), typeof(MeshRenderer));
		bird.transform.position = new Vector3(0, 10, 0);
		var trigger = Fill(Add<xBirdFlightTrigger>());
		trigger.myBirdFlight = bird.GetComponent<xBirdFlight>();
		trigger.myDestroyAfterX = bird.GetComponent<DestroyAfterX>();
		trigger.myBirdMesh = bird.GetComponent<MeshRenderer>();
		// Flight and the timed destroy start disabled, so for 0.5 s the bird hangs at y = 10.
		trigger.myBirdFlight.enabled = trigger.myDestroyAfterX.enabled = false;
		trigger.myDestroyAfterX.myTime = 1;
		Engine.Run(0.5f);
		Assert.Equal(10, bird.transform.position.y);
		var player = Add<Collider>("Player");
		player.transform.position = new Vector3(0, 10, 10);
		// Touching the trigger removes the trigger, gives the bird the myBirdGFX texture and
		// starts it flying downward. With myTime at 1, the bird is destroyed between 1.0 s and 1.1
		// s later.
		trigger.OnTriggerEnter(player);
		Gone(trigger);
		Assert.Equal("myBirdGFX", bird.GetComponent<MeshRenderer>().material.mainTexture.name);
		Engine.Run(0.5f);
		Assert.True(bird.transform.position.y < 10);
		Engine.Run(0.6f);
		Gone(bird);
	}

	[Fact]
	public void ApplePushesThenTurnsToThePlayerAndPushes() {
		var apple = Add<xAppleMechTesting>();
		var body = apple.gameObject.AddComponent<Rigidbody>();
		apple.myPlayer = At(10, 0, 0).gameObject;
		Engine.Run(3.1f);
		// AddForce adds force × fixedDeltaTime / mass to the velocity, so pushes stack. By 3.1 s
		// one push along +z gives (0,0,0.8). By 5.1 s the apple has turned to face the player on
		// +x, and a second push adds 0.8 on x.
		Near(new Vector3(0, 0, 0.8f), body.velocity, 0.001f);
		Engine.Run(2);
		Near(new Vector3(0.8f, 0, 0.8f), body.velocity, 0.001f);
		Near(Vector3.right, apple.transform.forward, 0.001f);
	}

	[Fact]
	public void BulletMovesAndSpawnsOnImpact() {
		var bullet = Add<BulletScript>();
		bullet.myBulletSpawn = Prefab("Spawn");
		// Both bullets, the plain one and one moved through a CharacterController (myCharCollider
		// 1), are expected to cover 4 units along +z in one second.
		var controlled = Mover<BulletScript>(0, 0, 0);
		controlled.myCharCollider = 1;
		Engine.Run(1);
		Near(new Vector3(0, 0, 4), bullet.transform.position);
		Near(new Vector3(0, 0, 4), controlled.transform.position);
		// On a collision the bullet is destroyed and a copy of the spawn prefab appears 2 above
		// the impact point, at (0,2,4).
		bullet.OnCollisionEnter(new Collision(Add<Collider>().gameObject));
		Gone(bullet);
		Near(new Vector3(0, 2, 4), GameObject.FindWithTag("Spawn").transform.position);
	}

	[Fact]
	public void WindySpawnsARandomShotAndAnExplosion() {
		var windy = Add<xWindy_Spawn>();
		windy.transform.position = new Vector3(1, 2, 3);
		windy.myShootObj = new[] { Prefab("Shot"), Prefab("Shot") };
		// Both entries are tagged Shot, but renaming the second lets the copy's name, which Clone
		// keeps, show which entry myRandNum chose.
		windy.myShootObj[1].name = "Other";
		windy.myExplosion = Prefab("Boom");
		// No shot exists at 1.9 s. By 2.1 s one has spawned at the spawner's position, along with
		// an explosion.
		Engine.Run(1.9f);
		Assert.Null(GameObject.FindWithTag("Shot"));
		Engine.Run(0.2f);
		var shot = GameObject.FindWithTag("Shot");
		Assert.Equal(windy.myShootObj[windy.myRandNum].name, shot.name);
		Near(windy.transform.position, shot.transform.position);
		Assert.NotNull(GameObject.FindWithTag("Boom"));
	}

	[Fact]
	public void BigdugThrowsItsSickleAndCatchesIt() {
		var player = Add<Collider>("Player");
		player.transform.position = new Vector3(0, 1, 10);
		var bigdug = new GameObject("Bigdug", typeof(MoveTowardsPlayer), typeof(Wander), typeof(xBigdugScript));
		bigdug.transform.position = Vector3.up;
		var script = Fill(bigdug.GetComponent<xBigdugScript>());
		script.myMoveTowardsPlayer = bigdug.GetComponent<MoveTowardsPlayer>();
		script.myWander = bigdug.GetComponent<Wander>();
		script.myBigdug = bigdug;
		script.myInstantiatePoint.position = Vector3.up;
		script.mySickle = Engine.Prefab(new GameObject("Sickle", typeof(xBigdugScript_Sickle)));
		script.myTargetObj = Prefab("Target");
		// The boss's scripts start disabled. The fight trigger waits for a click and a release
		// before enabling the script and its chase.
		script.enabled = script.myWander.enabled = script.myMoveTowardsPlayer.enabled = false;
		var trigger = Add<xBigdugFightTrigger>();
		trigger.myBigdugScript = script;
		trigger.myBigdugMove = script.myMoveTowardsPlayer;
		trigger.OnTriggerEnter(player);
		Engine.Frame();
		Assert.False(script.enabled);
		Click(true);
		Engine.Frame();
		Click(false);
		Engine.Frame();
		Assert.True(script.enabled && script.myMoveTowardsPlayer.enabled);
		// Staying in the trigger throws one sickle, and a second stay in the same attack keeps the
		// same sickle. While the sickle flies, the boss wanders instead of chasing and shows its
		// attack texture.
		bigdug.SendMessage("OnTriggerStay", player);
		var sickle = script.mySickleScript;
		bigdug.SendMessage("OnTriggerStay", player);
		Assert.Same(sickle, script.mySickleScript);
		Assert.True(script.myWander.enabled && !script.myMoveTowardsPlayer.enabled);
		Assert.Equal("myBigdugAttackGFX", script.myMeshRenderer.material.mainTexture.name);
		// The sickle leaves the point at (0,1,0) facing the player along +z and is at (0,1,2)
		// after 0.5 s.
		Near(Vector3.forward, sickle.transform.forward, 0.01f);
		Engine.Run(0.5f);
		Near(new Vector3(0, 1, 2), sickle.transform.position);
		// Meanwhile the wandering boss has dropped to the floor and moved more than 1 from the
		// origin.
		Assert.Equal(0, bigdug.transform.position.y);
		Assert.True(bigdug.transform.position.magnitude > 1);
		// Hitting the player turns the sickle back toward the boss. Hitting the boss destroys the
		// sickle and restores chasing, the walk texture and a myAttackSwitch of 2, which drops to
		// 0 within 0.9 s.
		sickle.OnCollisionEnter(new Collision(player.gameObject));
		Engine.Frame();
		Near((bigdug.transform.position - sickle.transform.position).normalized, sickle.transform.forward, 0.01f);
		sickle.OnCollisionEnter(new Collision(bigdug));
		Gone(sickle);
		Assert.True(script.myMoveTowardsPlayer.enabled && !script.myWander.enabled);
		Assert.Equal("myBigdugWalkGFX", script.myMeshRenderer.material.mainTexture.name);
		Assert.Equal(2, script.myAttackSwitch);
		Engine.Run(0.9f);
		Assert.Equal(0, script.myAttackSwitch);
	}

	[Fact]
	public void DireStoneRisesOverThePlayerDropsAndRearms() {
		var stone = Fill(Add<xDireStone>());
		stone.myStone = new GameObject("Stone", typeof(CharacterController));
		stone.myStoneAnimation = new GameObject("Anim", typeof(MeshRenderer), typeof(AnimatedTextureUV)).GetComponent<AnimatedTextureUV>();
		stone.myStoneAnimation.enabled = false;
		// The stone's rigidbody starts kinematic and its animation off. Touching the player at
		// (5,0,0) turns on both physics and animation.
		stone.myStonePhysics.isKinematic = true;
		var player = Add<Collider>("Player");
		player.transform.position = new Vector3(5, 0, 0);
		Engine.Frame();
		stone.OnTriggerStay(player);
		Assert.False(stone.myStonePhysics.isKinematic);
		Assert.True(stone.myStoneAnimation.enabled);
		// Frames run while the move switch is 1, capped at 2 s of time so the loop ends. The
		// switch must change between 1 s and 1.1 s, with the stone 2 above the player at (5,2,0).
		while (stone.myStoneMoveSwitch == 1 && Time.time < 2) {
			Engine.Frame();
		}
		Assert.InRange(Time.time, 1, 1.1f);
		Near(new Vector3(5, 2, 0), stone.myStone.transform.position);
		Engine.Run(1.6f);
		// 1.6 s later the stone is on the floor at y = 0 and the switch is at 0 again.
		Assert.Equal(0, stone.myStone.transform.position.y);
		Assert.Equal(0, stone.myStoneMoveSwitch);
	}
}

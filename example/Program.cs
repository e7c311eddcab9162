// The host's part, as Unity's player would play it: a save from an earlier session is loaded from
// the title screen, one small level is built in code as its scene file would hold it, and a few
// seconds of frames run while keys are held. Triggers are sent where the objects meet, as physics
// would. It prints the player's position and the HUD as they change.
using System;
using UnityEngine;
using UnityEngine.UI;

// Builds a named, tagged object at the given position with one component of type T and hands back
// that component, so a field can be filled in a single line.
static T Make<T>(string name, Vector3 position, string tag = "Untagged") where T : Component {
	var gameObject = new GameObject(name) { tag = tag };
	gameObject.transform.position = position;
	return gameObject.AddComponent<T>();
}
// A one-pixel texture that only carries a name, which is enough wherever a script swaps or
// compares textures.
static Texture2D Art(string name) => new Texture2D(1, 1) { name = name };

// These prefs are written before LoadGame is called, so the title screen has a save from an
// earlier session to read; the toy list is fifty zeros.
PlayerPrefs.SetString("pLevelName", "Town");
PlayerPrefs.SetFloat("pPlayerMoney", 2.5f);
PlayerPrefs.SetInt("pPlayerHealth", 40);
PlayerPrefs.SetInt("pSodaCount", 1);
PlayerPrefsX.SetIntArray("pCapsuleList", new int[50]);
// LoadGame is called straight away, before any frame has run, as a click on the title screen would
// call it.
Make<x_TitleBeta>("Title", Vector3.zero).LoadGame();

var camera = new GameObject("Main Camera", typeof(Camera), typeof(MouseOrbit_Custom), typeof(RotateCamArrows)) { tag = "MainCamera" };
var player = new GameObject("Player", typeof(MeshRenderer), typeof(AnimatedTextureUV), typeof(PM_CamRelative_Jumping), typeof(CustomMouse), typeof(GUIOnMouseOver), typeof(AudioSource)) { tag = "Player" };
// Both orbit scripts get the player as their target. Each places the camera through
// MouseOrbit_Custom.Orbit from the camera's current angles, so either one keeps the view the other
// left.
camera.GetComponent<MouseOrbit_Custom>().target = camera.GetComponent<RotateCamArrows>().target = player.transform;
var animations = player.AddComponent<PlayerAnimations>();
animations.myAnimateScript = player.GetComponent<AnimatedTextureUV>();
animations.myCharacterMesh = player.GetComponent<MeshRenderer>();
animations.myShadow = Make<MeshRenderer>("Shadow", Vector3.zero);
animations.myAttackPoint = new GameObject("Attack Point").transform;
animations.myAttackPoint.position = new Vector3(0, 0, 1);
// The attack point is placed one unit ahead of the player while the player is still at the origin,
// then parented so it follows the player.
animations.myAttackPoint.parent = player.transform;
// Engine.Prefab takes the attack box out of the scene, so it runs only as a copy; its AttackBox
// tag lets the frame loop find that copy.
animations.myAttack = Engine.Prefab(new GameObject("Attack Box", typeof(AttackBoxScript)) { tag = "AttackBox" });
animations.mySFXAudio = player.GetComponent<AudioSource>();
animations.myCustomMouse = player.GetComponent<CustomMouse>();
animations.myPlayerMovement = player.GetComponent<PM_CamRelative_Jumping>();
animations.myPlayerStand = Art("stand");
animations.myPlayerJump = Art("jump");
animations.myPlayerDraw = Art("draw");
animations.myPlayerAttack = Art("attack");
animations.myRegMouse = animations.myCustomMouse.cursorImage = Art("cursor");
animations.myAttackMouse = Art("attack cursor");

var gui = Make<GuiControl>("HUD", Vector3.zero);
// At alpha 0 the menu is hidden; the loop reports the game as paused when alpha reaches 1.
gui.myMenuCanvas = Make<CanvasGroup>("Menu", Vector3.zero);
gui.myMenuCanvas.alpha = 0;
gui.mySodaCount = Make<Text>("Sodas", Vector3.zero);
gui.myHPCount = Make<Text>("HP", Vector3.zero);
gui.myMoneyCount = Make<Text>("Money", Vector3.zero);
gui.myUIAudio = Make<AudioSource>("UI Audio", Vector3.zero);

// The capsule is also a prefab. A copy's DestroyAfterX removes it myTime seconds after it is
// switched on.
var toy = Engine.Prefab(new GameObject("Capsule", typeof(CapsuleToySelect), typeof(DestroyAfterX)));
var toySelect = toy.GetComponent<CapsuleToySelect>();
toySelect.myTextures = new[] { Art("robot"), Art("duck") };
toySelect.myDescriptions = new[] { "A wind-up robot.", "A rubber duck." };
toySelect.myToyObj = Make<MeshRenderer>("Toy", Vector3.zero);
toySelect.myCapsuleText = Make<Text>("Toy Text", Vector3.zero);
var machine = Make<CapsuleSystem>("Capsule Machine", new Vector3(0, 0, 6));
machine.myPrompt = Make<MeshRenderer>("Prompt", machine.transform.position);
machine.myCapsule = toy;

// With myHP at 1, one point of damage brings it to 0, and EnemyHP.Update then removes the enemy.
var enemy = new GameObject("Enemy", typeof(Collider), typeof(EnemyHP), typeof(EnemyHurtAnim), typeof(MeshRenderer)) { tag = "Enemy" };
enemy.transform.position = new Vector3(0, 0, 4);
enemy.GetComponent<EnemyHP>().myHP = 1;
enemy.GetComponent<EnemyHurtAnim>().myEnemyMesh = enemy.GetComponent<MeshRenderer>();

var shown = "";
// 6 × 64 = 384 frames of 1/64 s make six seconds; the loop stops early if Application.Quit sets
// Engine.quitting.
for (var frame = 0; frame < 6 * 64 && !Engine.quitting; frame++) {
	var time = frame / 64f;
	// Vertical is held from 0 to 1.5 s and from 2.5 to 3.5 s. Input smooths the axis by 3 a
	// second, so full speed comes after a third of a second.
	Input.SetAxis("Vertical", time < 1.5f || time >= 2.5f && time < 3.5f ? 1 : 0);
	// Each window lasts 0.1 s, about seven frames: for Jump, frames 32 to 38. GetButtonDown is
	// true on the first of those frames only.
	Input.SetButton("Jump", time >= 0.5f && time < 0.6f);
	Input.SetButton("Draw", time >= 1.6f && time < 1.7f);
	Input.SetButton("Attack", time >= 2 && time < 2.1f);
	Input.SetMouseButton(0, time >= 3.5f && time < 3.6f);
	// Escape is held twice with a release in between, so two separate key-downs occur, at 4 s and
	// at 5.2 s.
	Input.SetKey(KeyCode.Escape, time >= 4 && time < 4.1f || time >= 5.2f && time < 5.3f);
	// Frame 288 is 4.5 s, between the two Escape presses; Button_Soda is called directly, as a
	// click on the HUD button would.
	if (frame == 4.5f * 64) {
		gui.Button_Soda();
	}
	// Input is set before the frame, so that frame's scripts read it.
	Engine.Frame();
	var box = GameObject.FindWithTag("AttackBox");
	// A destroyed object tests false, so the hit stops being sent once the box or the enemy is
	// gone.
	if (box && enemy && (box.transform.position - enemy.transform.position).magnitude < 1.5f) {
		box.SendMessage("OnTriggerEnter", enemy.GetComponent<Collider>());
	}
	// The trigger is sent only while myTriggerSwitch is 0, within 2 units of the machine at z = 6.
	if (machine.myTriggerSwitch == 0 && (player.transform.position - machine.transform.position).magnitude < 2) {
		machine.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
	}
	var hud = $"sodas {gui.mySodaCount.text} | HP {(gui.myHPCount.enabled ? gui.myHPCount.text : "hidden")} | {gui.myMoneyCount.text}"
		+ (enemy ? "" : " | enemy gone") + (gui.myMenuCanvas.alpha == 1 ? " | paused" : "");
	// A line is printed every 16 frames (a quarter second) and whenever the HUD text changes.
	if (frame % 16 == 0 || hud != shown) {
		Console.WriteLine($"{time:F2}s player {player.transform.position} | {hud}");
		shown = hud;
	}
}
// Counts the entries of the toy array that equal 1.
Console.WriteLine($"level {Application.loadedLevelName}, toys owned: {Array.FindAll(MasterVar.gCapsuleToys, owned => owned == 1).Length}");

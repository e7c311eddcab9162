/*
 * Plays the cutscene and story scripts through their timelines, checking at chosen times what has
 * happened and what has not happened yet. Each test stretches a sequence over several Engine.Run
 * calls and presses the mouse with Click between frames. Results are read from
 * Application.loadedLevelName, GUI.drawn, GUIText contents and transforms. An empty
 * loadedLevelName shows that no level has been loaded yet. Textbox builds a SeekSteer_Textbox with
 * a GUIText and the pages it should show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CutsceneTests : Scene {
	[Fact]
	public void NewGameZoomsFadesAndLoadsTheStartLevel() {
		var title = Fill(Add<x_TitleBeta>());
		title.myStartLevel = "Town";
		title.myZoomTrans = Prefab("Zoom");
		title.NewGame();
		// NewGame hides the cursor and creates the Zoom prefab's copy at once, before any frame
		// runs.
		Assert.False(Screen.showCursor);
		Assert.NotNull(GameObject.FindWithTag("Zoom"));
		Engine.Run(0.5f);
		// Half a second in, the fade texture is drawn with an alpha between 0.1 and 0.2 and no
		// level has loaded yet. The load comes between 0.5 s and 1.1 s.
		Assert.InRange(GUI.drawn.Single(drawn => title.fadeOutTexture.Equals(drawn.content)).color.a, 0.1f, 0.2f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.6f);
		Assert.Equal("Town", Application.loadedLevelName);
	}

	static SeekSteer_Textbox Textbox(params string[] pages) {
		var textbox = Add<SeekSteer_Textbox>();
		textbox.gameObject.AddComponent<GUIText>();
		textbox.myText = pages;
		return textbox;
	}

	[Fact]
	public void IntroWalksTalksPansAndShowsTheTitle() {
		var player = Add<SeekSteer>();
		player.enabled = false;
		player.waypoints = new[] { At(0, 0, 4), At(4, 0, 4) };
		var npc = Add<SeekSteer>();
		npc.mySwitch = 0;
		npc.waypoints = new[] { At(0, 0, -4) };
		var textbox = Textbox("one", "two");
		var intro = Fill(Add<xIntroScript>());
		intro.myPlayerSteering = player;
		intro.myNPCSteering = npc;
		intro.myStartTextbox = textbox;
		intro.myNewLevel = "Scene2";
		intro.myTitle.enabled = false;
		// For the first 3.9 s nothing walks and the first page is shown. By 4.4 s the player has
		// moved along +z toward its first waypoint while the NPC still waits.
		Engine.Run(3.9f);
		Assert.Equal(Vector3.zero, player.transform.position);
		Assert.Equal("one", textbox.GetComponent<GUIText>().text);
		Engine.Run(0.5f);
		Assert.True(player.transform.position.z > 0.5f);
		Assert.Equal(Vector3.zero, npc.transform.position);
		// A click advances the textbox to its second page, after which the NPC starts toward its
		// waypoint at z = -4.
		Click(true);
		Engine.Frame();
		Click(false);
		Assert.Equal("two", textbox.GetComponent<GUIText>().text);
		Engine.Run(0.5f);
		Assert.True(npc.transform.position.z < -0.5f);
		Engine.Run(3.2f);
		// By the end of the walk the player stands at its last waypoint (4,0,4), turned to yaw 90,
		// the heading of its last leg along +x. The NPC's mySwitch is back at 0.
		Near(new Vector3(4, 0, 4), player.transform.position);
		Assert.Equal(90, player.transform.eulerAngles.y, 0);
		Assert.Equal(0, npc.mySwitch);
		// The camera animation is expected to start on the frame after myCamSwitch is destroyed.
		// Three seconds later the title shows, and a click then loads myNewLevel within 0.5 s.
		Object.Destroy(intro.myCamSwitch);
		Engine.Frame();
		Assert.True(intro.myCamAnim.isPlaying);
		Engine.Run(3);
		Assert.True(intro.myTitle.enabled);
		Click(true);
		Engine.Run(0.5f);
		Assert.Equal("Scene2", Application.loadedLevelName);
	}

	[Fact]
	public void FallingRocksRiseAndStay() {
		var rock = Add<xIntroBeat_FallingRocks>().transform;
		rock.position = new Vector3(3, 0, 5);
		Engine.Run(2.5f);
		// From (3,0,5) the rock reaches (3,1,0) after 2.5 s and (3,2,0) after 5 more. Its z drops
		// to 0 and its height climbs in two stages.
		Near(new Vector3(3, 1, 0), rock.position);
		Engine.Run(5);
		Near(new Vector3(3, 2, 0), rock.position);
	}

	[Fact]
	public void Scene6TimerFadesTheMusicAndScreenThenLoads() {
		var music = Add<AudioSource>("MusicSource");
		music.Play();
		var timer = Fill(Add<xIntroScene6_Timer>());
		// The time limit and fade speed are both 1, and myAudio is null. At 1.5 s the music volume
		// is near 0.9 and the single drawn overlay is about half opaque. By 2.5 s Scene7 is
		// loaded, the music is stopped and its volume is reset to 1.
		timer.myTimeLimit = timer.fadeSpeed = 1;
		timer.myFadeSwitch = true;
		timer.myNewScene = "Scene7";
		timer.myAudio = null;
		Engine.Run(1.5f);
		Assert.InRange(music.volume, 0.85f, 0.95f);
		Assert.InRange(GUI.drawn.Single().color.a, 0.4f, 0.6f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(1);
		Assert.Equal("Scene7", Application.loadedLevelName);
		Assert.False(music.isPlaying);
		Assert.Equal(1, music.volume);
		// A second timer left at its defaults still loads its scene within 75 s.
		var plain = Fill(Add<xIntroScene6_Timer>());
		plain.myNewScene = "Scene8";
		Engine.Run(75);
		Assert.Equal("Scene8", Application.loadedLevelName);
	}

	[Fact]
	public void AttackCutsceneCutsToBlackAndLoads() {
		var music = Add<AudioSource>("MusicSource");
		var cutscene = Fill(Add<xScene5AttackCutscene>());
		cutscene.myNewLevel = "Scene6";
		// The black screen stays off while the textbox exists. One frame after the textbox is
		// destroyed, the song is on the MusicSource, the song and the sound effect play, and the
		// screen goes black.
		cutscene.myBlackScreen.enabled = false;
		Engine.Frame();
		Assert.False(cutscene.myBlackScreen.enabled);
		Object.Destroy(cutscene.myTextbox);
		Engine.Frame();
		Assert.Same(cutscene.mySong, music.clip);
		Assert.True(music.isPlaying && cutscene.mySFX.isPlaying && cutscene.myBlackScreen.enabled);
		// The load of Scene6 falls between 0.25 s and 0.35 s after that.
		Engine.Run(0.25f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("Scene6", Application.loadedLevelName);
	}

	[Fact]
	public void AirshipEscapeTalksFliesFadesAndLoads() {
		var ship = Add<CloudMove>();
		ship.enabled = false;
		var escape = Fill(Add<x_AirshipEscape_Script>());
		escape.myText = new[] { "first", "second" };
		escape.myShipMvmt = ship;
		escape.myFade = Fill(Add<Fade>());
		escape.myNewScene = "Scene9";
		escape.myTimeLimit = escape.myFadeOutTime = 1;
		// The first page shows on the first frame and a click turns to the second. With a time
		// limit of 1, the ship has moved past z = 1 and the fade has begun by 1.1 s. A fade-out
		// time of 1 puts the load of Scene9 within the next second.
		Engine.Frame();
		Assert.Equal("first", escape.myGUIText.text);
		Click(true);
		Engine.Frame();
		Assert.Equal("second", escape.myGUIText.text);
		Engine.Run(1.1f);
		Assert.True(ship.transform.position.z > 1);
		Assert.True(escape.myFade.alpha > 0);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(1);
		Assert.Equal("Scene9", Application.loadedLevelName);
	}

	[Fact]
	public void EndingSpawnsTheEndCapsuleOnceAfterTheTalk() {
		var textbox = Textbox("1", "2", "3");
		var ending = Add<xEndingScript>();
		ending.myTextbox = textbox;
		ending.myEndCapsule = Prefab("End");
		var player = Add<Collider>("Player");
		// Touching the player before the talk is over spawns nothing.
		ending.OnTriggerStay(player);
		Assert.Null(GameObject.FindWithTag("End"));
		Click(true);
		Engine.Run(1.1f);
		// After the click and 1.1 s the textbox's counter is 2, and the next touch spawns the end
		// capsule. Once that copy is destroyed, a further touch spawns none, so the capsule comes
		// only once.
		Assert.Equal(2, textbox.myAbsoluteCounter);
		ending.OnTriggerStay(player);
		Object.Destroy(GameObject.FindWithTag("End"));
		ending.OnTriggerStay(player);
		Assert.Null(GameObject.FindWithTag("End"));
		Engine.Run(0.5f);
		// The textbox itself is destroyed within half a second after that.
		Gone(textbox);
	}

	[Fact]
	public void CapsuleEndTurnsPagesThenQuits() {
		var end = Fill(Add<xCapsuleEnd>());
		end.myText = new[] { "a", "b", "c" };
		// One click starts the pages: b is up at 0.55 s and c at 1.05 s. The game asks to quit
		// only in the half second after the last page.
		Click(true);
		Engine.Run(0.55f);
		Assert.Equal("b", end.myDescription.text);
		Engine.Run(0.5f);
		Assert.Equal("c", end.myDescription.text);
		Assert.False(Engine.quitting);
		Engine.Run(0.5f);
		Assert.True(Engine.quitting);
	}
}

/*
 * Checks the level scripts: triggers that switch meshes, music and positions, a platform that
 * carries the player, objects kept through a level load, on-screen text, and the magic-can
 * sequence in the cave. Trigger methods are called directly with a collider, and results are read
 * after one or more frames. Tests that involve music add an AudioSource under MusicSource and read
 * its clip, isPlaying, volume and pitch.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene {
	[Fact]
	public void BlocksFlashInsideTheActivitySphere() {
		var sphere = Add<ActivitySphereTrigger>();
		var block = Fill(Add<BlockSelect>("Block"));
		var collider = block.gameObject.AddComponent<Collider>();
		sphere.OnTriggerEnter(collider);
		// The flash mesh follows the block's presence in the sphere: it is on one frame after
		// entering and off one frame after leaving.
		Engine.Frame();
		Assert.True(block.myFlashMesh.enabled);
		sphere.OnTriggerExit(collider);
		Engine.Frame();
		Assert.False(block.myFlashMesh.enabled);
	}

	[Fact]
	public void MovingPlatformCarriesThePlayerWhileOnIt() {
		var platform = Add<MovingPlatform>();
		platform.myParentPlatform = platform.gameObject;
		var player = Add<Collider>("Player");
		platform.OnTriggerEnter(player);
		// While the player is on the platform, moving the platform to 3 is expected to bring the
		// player to 3, the way a Transform's position setter moves its children by the same delta.
		// After the player leaves, the platform's move to 6 leaves the player at 3.
		platform.transform.position = new Vector3(3, 0, 0);
		platform.OnTriggerExit(player);
		platform.transform.position = new Vector3(6, 0, 0);
		Near(new Vector3(3, 0, 0), player.transform.position);
	}

	[Fact]
	public void MoveOnDestroyMovesOnceTheBossIsGone() {
		var mover = Fill(Add<MoveOnDestroy>());
		mover.myNewPos.transform.position = new Vector3(4, 0, 0);
		Engine.Frame();
		Near(Vector3.zero, mover.myObjectMove.transform.position);
		// Destroying the checked object makes it compare equal to null. One frame later the moved
		// object is at myNewPos.
		Object.Destroy(mover.myObjectCheck);
		Engine.Frame();
		Near(new Vector3(4, 0, 0), mover.myObjectMove.transform.position);
	}

	[Fact]
	public void MusicOnDestroySwitchesTheSongAfterItsWait() {
		var music = Add<AudioSource>("MusicSource");
		var switcher = Fill(Add<MusicOnDestroy>());
		switcher.myTimeLimit = 1;
		Object.Destroy(switcher.myObjectCheck);
		// With a 1 s wait after the destroy, no clip is set at 0.9 s, and the new song is set and
		// playing by 1.1 s.
		Engine.Run(0.9f);
		Assert.Null(music.clip);
		Engine.Run(0.2f);
		Assert.Same(switcher.myMusic, music.clip);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void MusicTriggerReusesTheSourceAndKeepsAPlayingSong() {
		var music = Add<AudioSource>("MusicSource");
		var trigger = Fill(Add<MusicTrigger>());
		Engine.Frame();
		Assert.Same(trigger.myMusic, music.clip);
		Assert.True(music.isPlaying);
		music.Stop();
		// A second trigger with the same song, after a stop, leaves the source stopped. The clip
		// setter stops playback only when the clip is different, and the test expects no new Play.
		Add<MusicTrigger>().myMusic = trigger.myMusic;
		Engine.Frame();
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void NewLevelPositionUsesTheLevelTheGameCameFrom() {
		Application.loadedLevelName = "Title";
		var title = Fill(Add<x_TitleBeta>());
		title.myStartLevel = "Town";
		// Starting from Title, NewGame loads Town within 1.1 s. The spawn script then matches
		// Title as myPrevLevel2 and places the player at myNewPos2.
		title.NewGame();
		Engine.Run(1.1f);
		var player = Add<Collider>("Player");
		var spawns = Fill(Add<NewLevelPosition>());
		spawns.myPrevLevel1 = "Cave";
		spawns.myPrevLevel2 = "Title";
		spawns.myNewPos2.position = new Vector3(7, 0, 0);
		Engine.Frame();
		Near(new Vector3(7, 0, 0), player.transform.position);
	}

	[Fact]
	public void CarryToNewSceneSurvivesALevelLoad() {
		var carried = Add<CarryToNewScene>();
		var left = Add<Collider>();
		Engine.Frame();
		// After one frame the carried object is marked to be kept, so it survives LoadLevel while
		// the plain object is removed.
		Application.LoadLevel("Next");
		Assert.True(carried.gameObject);
		Gone(left.gameObject);
	}

	[Fact]
	public void CaptionShowsOnThePlayersGui() {
		var gui = Add<GUIOnMouseOver>("Player");
		Add<CaptionScript>().myCaption = "Old Town";
		Engine.Frame();
		Assert.Contains(GUI.drawn, drawn => "Old Town".Equals(drawn.content));
		// With the player's mySwitch at 0, nothing is drawn, not even the caption.
		gui.mySwitch = 0;
		Engine.Frame();
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void AutoTextTypesOneLetterAPauseWithTheSound() {
		var typer = Fill(Add<AutoText>());
		var text = typer.gameObject.AddComponent<GUIText>();
		text.text = "Hi!";
		typer.letterPause = 0.25f;
		// A first short frame shows H. Each further 0.25 s, the letterPause, adds one letter, and
		// each letter plays one sound, so Hi! gives three.
		Engine.Frame(0.125f);
		Assert.Equal("H", text.text);
		Engine.Run(0.25f, 0.125f);
		Assert.Equal("Hi", text.text);
		Engine.Run(0.25f, 0.125f);
		Assert.Equal("Hi!", text.text);
		Assert.Equal(3, typer.myPlayerAudio.oneShots.Count);
	}

	[Fact]
	public void MagicCanChangesTheCave() {
		var camera = new GameObject("Camera", typeof(Camera), typeof(Skybox)) { tag = "MainCamera" };
		var music = Add<AudioSource>("MusicSource");
		music.Play();
		var player = Add<PM_CamRelative_Jumping>("Player");
		var can = Fill(Add<xCave2_MaglcCan>());
		// The can disables player control at once and keeps it off. After 1 s the music is faster,
		// and fog is on and ends closer than the default 300.
		can.OnTriggerEnter(player.GetComponent<CharacterController>());
		Assert.False(player.enabled);
		Engine.Run(1);
		Assert.True(music.pitch > 1 && RenderSettings.fog && RenderSettings.fogEndDistance < 300);
		Assert.False(player.enabled);
		// By 5.1 s the flowers, light and beam are destroyed and the skybox and fog are off. The
		// new song plays at normal pitch and the player can move again.
		Engine.Run(4.1f);
		Gone(can.myFlowers);
		Gone(can.myLight);
		Gone(can.myLightBeam);
		Assert.False(camera.GetComponent<Skybox>().enabled);
		Assert.False(RenderSettings.fog);
		Assert.Same(can.myNewSong, music.clip);
		Assert.True(music.isPlaying);
		Assert.Equal(1, music.pitch);
		Assert.True(player.enabled);
	}
}

/*
 * Checks the camera, zoom and texture-scrolling scripts by building small scenes, driving the
 * frame loop with Engine.Frame and Engine.Run, and asserting positions, angles, camera sizes and
 * texture offsets afterward. Each test sets the fields a script reads before the first frame,
 * since a component added between frames wakes only at the next frame. Textured and Offset give a
 * texture script a MeshRenderer and read back the _MainTex offset that its material records.
 */
using UnityEngine;
using Xunit;

public class CameraAndTextureTests : Scene {
	[Fact]
	public void CameraFollowsAtItsSceneOffset() {
		var player = At(0, 0, 0);
		var camera = Add<CameraPosition_Follow>();
		// The camera starts 5 up and 10 back from the player at the origin. After the player moves
		// to (3,0,0), the test expects (3,5,-10), so the camera keeps its starting offset rather
		// than a fixed position.
		camera.transform.position = new Vector3(0, 5, -10);
		camera.myPlayerPosition = player;
		Engine.Frame();
		player.position = new Vector3(3, 0, 0);
		Engine.Frame();
		Near(new Vector3(3, 5, -10), camera.transform.position);
		// The camera must also face the player: its forward axis is compared with the normalized
		// direction to the player, within 0.01.
		Near((player.position - camera.transform.position).normalized, camera.transform.forward, 0.01f);
	}

	[Fact]
	public void CameraZoomWaitsThenZoomsIn() {
		var camera = Add<Camera>("MainCamera");
		camera.gameObject.AddComponent<CameraZoom>().myWaitTimeLimit = 1;
		// myWaitTimeLimit is 1, so at 0.9 s the size is still the default 5. By 3.9 s it is
		// expected to have shrunk to zero or below.
		Engine.Run(0.9f);
		Assert.Equal(5, camera.orthographicSize);
		Engine.Run(3);
		Assert.True(camera.orthographicSize <= 0);
	}

	[Fact]
	public void ZoomEnterZoomsTheMainCameraAtOnce() {
		var camera = Add<Camera>("MainCamera");
		Add<xtest_ZoomEnter>().myCamSpeed = 1;
		Engine.Run(0.1f);
		// The zoom trigger is expected to give the main camera a CameraZoom with no wait, so the
		// size already falls below 5 within 0.1 s.
		Assert.Equal(0, camera.GetComponent<CameraZoom>().myWaitTimeLimit);
		Assert.True(camera.orthographicSize < 5);
	}

	[Fact]
	public void ChangeCamBoxSwitchesItsCamera() {
		var box = Add<ChangeCamBox>();
		box.myNewCamera = Add<Camera>();
		box.myNewCamera.enabled = false;
		var visitor = Add<Collider>();
		// The box's trigger methods are called directly: entering enables the new camera and
		// leaving disables it again.
		box.OnTriggerEnter(visitor);
		Assert.True(box.myNewCamera.enabled);
		box.OnTriggerExit(visitor);
		Assert.False(box.myNewCamera.enabled);
	}

	[Fact]
	public void NoCamMoveKeepsTheCameraStill() {
		var camera = new GameObject("Camera", typeof(Camera), typeof(MouseOrbit_Custom), typeof(RotateCamArrows)) { tag = "MainCamera" };
		Add<NoCamMove>();
		Engine.Frame();
		// The orbit script is switched back on between frames, and one more frame must turn it off
		// again, so NoCamMove disables it on each frame and not only at start.
		camera.GetComponent<MouseOrbit_Custom>().enabled = true;
		Engine.Frame();
		Assert.False(camera.GetComponent<MouseOrbit_Custom>().enabled);
		Assert.False(camera.GetComponent<RotateCamArrows>().enabled);
	}

	[Fact]
	public void ControlSchemesTurnTheCameraAroundThePlayer() {
		MasterVar.gControlScheme = 2;
		var player = At(0, 0, 0);
		var camera = new GameObject("Camera", typeof(Camera), typeof(MouseOrbit_Custom), typeof(RotateCamArrows)) { tag = "MainCamera" };
		var orbit = camera.GetComponent<MouseOrbit_Custom>();
		var arrows = camera.GetComponent<RotateCamArrows>();
		orbit.target = arrows.target = player;
		var gui = Fill(Add<GuiControl>());
		Engine.Frame();
		Assert.False(orbit.enabled);
		Input.SetKey(KeyCode.LeftArrow, true);
		Engine.Run(1);
		// Holding the left arrow for 1 s turns the camera to a yaw of 90. It carries the camera
		// around the player at the origin to (-10,0,0), still 10 away and facing +x toward the
		// player.
		Assert.Equal(90, camera.transform.eulerAngles.y, 0);
		Near(new Vector3(-10, 0, 0), camera.transform.position);
		// Switching to scheme 1 turns the arrow script off. A single frame of CamLook with Mouse X
		// at 1 then adds 5 degrees of yaw, from 90 to 95, while the distance stays 10.
		gui.Button_ControlScheme1();
		Engine.Frame();
		Assert.False(arrows.enabled);
		Input.SetButton("CamLook", true);
		Input.SetAxis("Mouse X", 1);
		Engine.Frame();
		Assert.Equal(95, camera.transform.eulerAngles.y, 0);
		Assert.Equal(10, (camera.transform.position - player.position).magnitude, 2);
	}

	/// <summary>
	/// Adds the script and a MeshRenderer beside it, whose material records the texture offset and
	/// scale the script sets.
	/// </summary>
	static T Textured<T>() where T : Component {
		var script = Add<T>();
		script.gameObject.AddComponent<MeshRenderer>();
		return script;
	}

	static Vector2 Offset(Component script) => script.GetComponent<MeshRenderer>().material.GetTextureOffset("_MainTex");

	[Fact]
	public void AnimatedTexture2StepsAndWraps() {
		var script = Textured<AnimatedTexture2>();
		script.myOffset = 0.25f;
		script.myOffsetLimit = 0.5f;
		Engine.Run(0.1f, 0.05f);
		// With a step of 0.25 and a limit of 0.5, the test expects the x offset to read 0.25 at
		// 0.1 s and again at 0.3 s, so the offset has to come back below the limit between the two
		// reads.
		Assert.Equal(0.25f, Offset(script).x);
		Engine.Run(0.2f, 0.05f);
		Assert.Equal(0.25f, Offset(script).x);
	}

	[Fact]
	public void AnimatedTextureUVShowsTileSheetFrames() {
		var script = Textured<AnimatedTextureUV>();
		script.uvAnimationTileX = script.uvAnimationTileY = 2;
		Engine.Run(1.1f);
		// A 2 by 2 sheet makes each tile half the texture on both axes, hence the scale of 0.5.
		// After 1.1 s the offset is expected at (0.5, 0.5).
		Assert.Equal(new Vector2(0.5f, 0.5f), Offset(script));
		Assert.Equal(new Vector2(0.5f, 0.5f), script.GetComponent<MeshRenderer>().material.GetTextureScale("_MainTex"));
	}

	[Fact]
	public void WaveScrollsSteadily() {
		var script = Textured<WaveScript>();
		Engine.Run(1);
		// After 1 s of frames the x offset is expected to be exactly 0.5.
		Assert.Equal(0.5f, Offset(script).x);
	}

	[Fact]
	public void AnimationSpeedSetsTheClipSpeed() {
		var animation = Add<Animation>();
		animation.clip = new AnimationClip { name = "walk" };
		animation.gameObject.AddComponent<AnimationSpeed>().myNewAnimSpeed = 2;
		Engine.Frame();
		// The speed goes to the animation state named after the clip, here walk.
		Assert.Equal(2, animation["walk"].speed);
	}

	[Fact]
	public void CapsuleLidOpensWithTime() {
		var lid = Add<CapsuleOpen>().transform;
		Engine.Run(1);
		// After 1 s the lid's local x angle is expected at 45 degrees, within 0.1.
		Assert.Equal(45, lid.localEulerAngles.x, 1);
	}
}

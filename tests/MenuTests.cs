/*
 * Exercises the capsule vending machine, the capsule toy reveal, the toy collection screen and the
 * in-game HUD menu, each built on the empty scene that the Scene base class resets. The helper
 * methods build each script with Fill, then the tests drive it with frames, timed runs, button
 * presses and mouse clicks. Results are read from the shared static MasterVar globals, so each
 * test sets the globals it depends on before it builds anything. The save tests feed one save
 * through two different loaders.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene {
	/// <summary>
	/// Starts the HUD with its menu canvas hidden at alpha 0, which is the closed state the menu
	/// tests expect to leave and return to.
	/// </summary>
	static GuiControl Hud() {
		var gui = Fill(Add<GuiControl>());
		gui.myMenuCanvas.alpha = 0;
		return gui;
	}

	/// <summary>
	/// Money is set before the machine is built, and the capsule slot is cleared so that no capsule
	/// is out yet.
	/// </summary>
	static CapsuleSystem Machine(float monies) {
		MasterVar.gRadigetMonies = monies;
		var machine = Fill(Add<CapsuleSystem>());
		machine.myCapsule = Prefab("Capsule");
		machine.capsule = null;
		// The trigger gets a collider on an object tagged Player, and the mouse is then held down
		// so the next frames can make a purchase.
		machine.OnTriggerEnter(Add<GUIOnMouseOver>("Player").gameObject.AddComponent<Collider>());
		Click(true);
		return machine;
	}

	[Fact]
	public void CapsuleMachineSellsOneCapsuleAtATime() {
		// Starting with 2.5: the first sale leaves 1.5, so one capsule costs 1. While the capsule
		// is out, the player switch and health display read 0.
		var machine = Machine(2.5f);
		Assert.True(machine.myPrompt.enabled);
		Engine.Run(0.5f);
		Assert.Equal(1.5f, MasterVar.gRadigetMonies);
		Assert.Equal(0, machine.myPlayerGui.mySwitch);
		Assert.Equal(0, MasterVar.gHealthVisible);
		// After the capsule is destroyed, the next sale has not come after 1.9 more seconds but
		// has come by 2.1, dropping 1.5 to 0.5.
		Object.Destroy(machine.capsule);
		Engine.Run(1.9f);
		Assert.Equal(1.5f, MasterVar.gRadigetMonies);
		Engine.Run(0.2f);
		Assert.Equal(0.5f, MasterVar.gRadigetMonies);
	}

	[Fact]
	public void CapsuleMachineSellsNothingForTooLittleMoney() {
		// Holding 0.5, which is below the price of 1, produces no capsule and leaves the money
		// unchanged.
		var machine = Machine(0.5f);
		Engine.Run(0.5f);
		Assert.Null(machine.capsule);
		Assert.Equal(0.5f, MasterVar.gRadigetMonies);
	}

	/// <summary>
	/// With two textures and two descriptions, the counter can only be 0 or 1. The frame lets the
	/// script make its pick.
	/// </summary>
	static CapsuleToySelect Toy() {
		var toy = Fill(Add<CapsuleToySelect>());
		toy.myTextures = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		toy.myDescriptions = new[] { "first", "second" };
		Engine.Frame();
		return toy;
	}

	[Fact]
	public void CapsuleToyShowsARandomToyAndMarksItOwned() {
		// Fifty zeroed slots, so a sum of 1 proves that exactly one toy was marked as owned.
		MasterVar.gCapsuleToys = new int[50];
		var toy = Toy();
		Assert.Same(toy.myTextures[toy.myCounter], toy.myToyObj.material.mainTexture);
		Assert.Equal(toy.myDescriptions[toy.myCounter], toy.myCapsuleText.text);
		Assert.Equal(1, MasterVar.gCapsuleToys.Sum());
		Assert.Equal(1, MasterVar.gCapsuleToys[toy.myCounter]);
	}

	[Fact]
	public void EveryToyCanComeOutOfACapsule() {
		// Forty fresh toys. The sorted distinct counters must be exactly 0 and 1, so both toys
		// come out and no counter falls outside the two textures.
		var counters = Enumerable.Range(0, 40).Select(capsule => Toy().myCounter).Distinct();
		Assert.Equal(new[] { 0, 1 }, counters.OrderBy(counter => counter));
	}

	[Fact]
	public void CollectionShowsOwnedToysAndClosesToThePausedMenu() {
		MasterVar.gCapsuleToys = new int[50];
		// Only toy 12 is owned, and the capsule switch reads 1 as if the collection had been
		// opened.
		MasterVar.gCapsuleToys[12] = 1;
		MasterVar.gCapsuleSwitch = 1;
		var player = Add<GUIOnMouseOver>("Player");
		var menu = Fill(Add<_CapsuleMenu>());
		// One array serves both texture fields, and 20 entries keep index 12 in range.
		menu.myTextures = menu.myToyTextures = Enumerable.Range(0, 20).Select(toy => new Texture2D(1, 1)).ToArray();
		menu.myDescriptions = Enumerable.Range(0, 20).Select(toy => "toy " + toy).ToArray();
		menu.myCapsulePrefab = menu.gameObject;
		Engine.Frame();
		// One owned toy means exactly one drawn item uses a toy texture. The player switch is 0
		// while the collection is open.
		Assert.Single(GUI.drawn, drawn => menu.myTextures.Contains(drawn.content));
		Assert.Equal(0, player.mySwitch);
		// Input.mousePosition counts y from the bottom of the screen, so this point sits 340
		// pixels from the top. The click there shows toy 12 and its description.
		Input.mousePosition = new Vector3(200, Screen.height - 340, 0);
		Click(true);
		Engine.Frame();
		Assert.Same(menu.myToyTextures[12], menu.myToyMesh.material.mainTexture);
		Assert.Contains(GUI.drawn, drawn => "toy 12".Equals(drawn.content));
		// Escape removes the menu but leaves time paused, then clears the capsule switch and
		// restores the player switch and the health display.
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		Gone(menu);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, MasterVar.gCapsuleSwitch);
		Assert.Equal(1, player.mySwitch);
		Assert.Equal(1, MasterVar.gHealthVisible);
	}

	[Fact]
	public void HudCountsAndMenuPausesThenClosesASecondLater() {
		MasterVar.gSodaCount = 2;
		MasterVar.gRadigetHealth = 60;
		// 3.456 displays as $3.46, rounded to two places. Health shows out of 90.
		MasterVar.gRadigetMonies = 3.456f;
		var gui = Hud();
		Engine.Frame();
		Assert.Equal("x 2", gui.mySodaCount.text);
		Assert.Equal("60/90", gui.myHPCount.text);
		Assert.Equal("$3.46", gui.myMoneyCount.text);
		Assert.True(gui.myHPCount.enabled);
		// Health visibility is cleared first, so the later value of 1 proves that closing the menu
		// sets it.
		MasterVar.gHealthVisible = 0;
		Press("Menu");
		Assert.False(gui.myHPCount.enabled);
		Assert.Equal(1, gui.myMenuCanvas.alpha);
		Assert.Equal(0, Time.timeScale);
		// The close only counts after the menu's first second. It restores alpha 0, time scale 1
		// and health visibility.
		Engine.Run(1);
		Press("Menu");
		Assert.Equal(0, gui.myMenuCanvas.alpha);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, MasterVar.gHealthVisible);
		gui.Button_ControlsOn();
		Assert.True(gui.myIMGControls.enabled);
		gui.Button_ControlsOff();
		Assert.False(gui.myIMGControls.enabled);
	}

	[Fact]
	public void MenuStaysOpenForItsFirstSecond() {
		// Escape one frame after opening leaves the menu showing, at alpha 1.
		var gui = Hud();
		Press("Menu");
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		Assert.Equal(1, gui.myMenuCanvas.alpha);
	}

	[Fact]
	public void SodaHealsFiftyUpToNinety() {
		// 30 + 50 = 80, then 80 + 50 is capped at 90. Both sodas are used, and each plays one
		// sound.
		MasterVar.gSodaCount = 2;
		MasterVar.gRadigetHealth = 30;
		var gui = Hud();
		gui.Button_Soda();
		Assert.Equal(80, MasterVar.gRadigetHealth);
		gui.Button_Soda();
		Assert.Equal(90, MasterVar.gRadigetHealth);
		Assert.Equal(0, MasterVar.gSodaCount);
		Assert.Equal(2, gui.myUIAudio.oneShots.Count);
	}

	[Fact]
	public void SodaDoesNothingWithNoneLeft() {
		MasterVar.gSodaCount = 0;
		MasterVar.gRadigetHealth = 30;
		Hud().Button_Soda();
		Assert.Equal(30, MasterVar.gRadigetHealth);
	}

	[Fact]
	public void ControlSchemePanelShowsTheSchemeAndItsSwitch() {
		// Scheme 1 is active, so opening the panel shows scheme 1's image and the button that
		// switches to scheme 2.
		MasterVar.gControlScheme = 1;
		var gui = Hud();
		gui.Button_ControlSchemeClose();
		gui.Button_ControlScheme();
		Assert.Equal(0, MasterVar.gHealthVisible);
		Assert.False(gui.myCapsuleButton.enabled);
		Assert.True(gui.myIMGControlScheme1.enabled && gui.myButtonCS2.enabled);
		gui.Button_ControlScheme2();
		Assert.Equal(2, MasterVar.gControlScheme);
		Assert.True(gui.myIMGControlScheme2.enabled && gui.myButtonCS1.enabled);
		Assert.False(gui.myIMGControlScheme1.enabled || gui.myButtonCS2.enabled);
		gui.Button_ControlSchemeClose();
		Assert.Equal(1, MasterVar.gHealthVisible);
		Assert.True(gui.myCapsuleButton.enabled);
		Assert.False(gui.myIMGControlScheme2.enabled || gui.myButtonCS1.enabled);
	}

	[Fact]
	public void CapsuleCollectionOpensAndBlocksTheMenu() {
		var gui = Hud();
		gui.myToyCollection = Prefab("Toys");
		// Time starts paused. Opening the collection spawns the Toys object and sets time to 1.
		// While it exists, the menu stays closed and QuitGame does not quit.
		Time.timeScale = 0;
		gui.Button_Capsules();
		Assert.NotNull(GameObject.FindWithTag("Toys"));
		Assert.Equal(1, Time.timeScale);
		Press("Menu");
		Assert.Equal(0, gui.myMenuCanvas.alpha);
		gui.QuitGame();
		Assert.False(Engine.quitting);
	}

	[Fact]
	public void SaveAndLoadRestoreTheGame() {
		Application.loadedLevelName = "Cave";
		MasterVar.gRadigetMonies = 4.5f;
		MasterVar.gRadigetHealth = 70;
		MasterVar.gSodaCount = 3;
		MasterVar.gCapsuleToys = new int[50];
		MasterVar.gCapsuleToys[7] = 1;
		var gui = Hud();
		gui.SaveGame();
		// The same save is loaded by the HUD and by the title screen. Each load starts from a
		// zeroed Title state and must return to Cave, record Title as the previous level, restore
		// every value and unpause time.
		foreach (var load in new System.Action[] { gui.LoadGame, Add<x_TitleBeta>().LoadGame }) {
			Application.loadedLevelName = "Title";
			MasterVar.gRadigetMonies = MasterVar.gRadigetHealth = MasterVar.gSodaCount = 0;
			MasterVar.gCapsuleToys = new int[50];
			Time.timeScale = 0;
			load();
			Assert.Equal("Cave", Application.loadedLevelName);
			Assert.Equal("Title", MasterVar.gPrevLevel);
			Assert.Equal((4.5f, 70, 3, 1f), (MasterVar.gRadigetMonies, MasterVar.gRadigetHealth, MasterVar.gSodaCount, Time.timeScale));
			Assert.Equal(50, MasterVar.gCapsuleToys.Length);
			Assert.Equal(1, MasterVar.gCapsuleToys[7]);
		}
	}

	[Fact]
	public void LoadingWithNoSaveDoesNothing() {
		// With nothing saved, neither loader changes the level name or the health.
		MasterVar.gRadigetHealth = 70;
		Hud().LoadGame();
		Add<x_TitleBeta>().LoadGame();
		Assert.Equal("", Application.loadedLevelName);
		Assert.Equal(70, MasterVar.gRadigetHealth);
	}

	[Fact]
	public void QuitAsksTheGameToQuit() {
		Hud().QuitGame();
		Assert.True(Engine.quitting);
		// The flag is cleared so that the title screen's quit is checked on its own.
		Engine.quitting = false;
		Add<x_TitleBeta>().QuitGame();
		Assert.True(Engine.quitting);
	}
}

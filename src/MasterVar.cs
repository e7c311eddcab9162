using System;
using UnityEngine;
/// <summary>
/// The game's shared state, read and set by every script and kept across levels. Radiget is the
/// player.
/// </summary>
public static class MasterVar {
	public static int gRadigetHealth = 90;
	public static int gRadigetMaxHealth = 90;
	public static int gRadigetAttack = 1;
	public static float gRadigetMonies;
	public static int gSodaCount;
	/// <summary>1 shows the health HUD, 0 hides it while a capsule, the toy collection or the
	/// control-scheme panel is on screen.</summary>
	public static int gHealthVisible = 1;
	/// <summary>1 while the toy collection is open, which blocks the pause menu.</summary>
	public static int gCapsuleSwitch;
	/// <summary>1 turns the camera with the mouse, 2 with the arrow keys.</summary>
	public static int gControlScheme = 1;
	/// <summary>One entry a toy, 1 once owned: five rows of ten in the collection.</summary>
	public static int[] gCapsuleToys = new int[50];
	/// <summary>The level the player came from, recorded before a level loads.</summary>
	public static string gPrevLevel;
}

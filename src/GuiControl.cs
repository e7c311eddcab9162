/*
 * Runs the HUD and pause menu. Each frame it refreshes the soda, health and money text from
 * MasterVar, opens the menu on Menu or Escape by setting timeScale to 0, and applies
 * control-scheme changes by enabling either MouseOrbit_Custom or RotateCamArrows on the main
 * camera. The public button methods serve as menu handlers. While MasterVar.gCapsuleSwitch is 1,
 * most of them do nothing. Save and load use PlayerPrefs, and the stored level name also marks
 * that a save exists.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class GuiControl : MonoBehaviour {
	public CanvasGroup myMenuCanvas;
	public Text mySodaCount;
	public Text myHPCount;
	public Text myMoneyCount;
	public Image myIMGControls;
	public AudioClip myHealthSound;
	public AudioSource myUIAudio;
	public Image myIMGControlScheme1;
	public Image myIMGControlScheme2;
	public Image myButtonCS2;
	public Image myButtonCS1;
	public int myControlsChanged;
	public GameObject myToyCollection;
	public int myMenuStartTime;
	public AudioClip mySaveSound;
	public Image myCapsuleButton;
	public virtual void Start() {
		if (MasterVar.gCapsuleSwitch == 0) {
			// Applies the stored scheme when the scene starts, so the camera matches a choice made
			// earlier or loaded from a save.
			if (Camera.main != null) {
				var mouseOrbit = (MouseOrbit_Custom) Camera.main.GetComponent(typeof(MouseOrbit_Custom));
				var rotateCamArrows = (RotateCamArrows) Camera.main.GetComponent(typeof(RotateCamArrows));
				if (MasterVar.gControlScheme == 1 && mouseOrbit != null && rotateCamArrows != null) {
					mouseOrbit.enabled = true;
					rotateCamArrows.enabled = false;
				}
				if (MasterVar.gControlScheme == 2 && mouseOrbit != null && rotateCamArrows != null) {
					mouseOrbit.enabled = false;
					rotateCamArrows.enabled = true;
				}
			}
		}
	}
	public virtual void Update() {
		// The health HUD shows only while nothing has hidden it.
		this.myHPCount.enabled = MasterVar.gHealthVisible == 1;
		if (MasterVar.gCapsuleSwitch == 0) {
			// Each value is joined into display text: 3 sodas show as "x 3", and 120 health with a
			// 200 maximum shows as "120/200".
			this.mySodaCount.text = RuntimeServices.op_Addition("x ", MasterVar.gSodaCount);
			this.myHPCount.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, MasterVar.gRadigetHealth), "/"), MasterVar.gRadigetMaxHealth);
			// Money is rounded to cents: 12.3456 shows as $12.35.
			this.myMoneyCount.text = RuntimeServices.op_Addition("$", Mathf.Round(MasterVar.gRadigetMonies * 100f) / 100f);
			if (((Input.GetButtonDown("Menu")) || (Input.GetKeyDown(KeyCode.Escape)))) {
				if (this.myMenuCanvas.alpha == 0) {
					// Real time is used because game time stops at timeScale 0. Recording the open
					// time lets the close check below reject the same key press.
					this.myMenuStartTime = (int) Time.realtimeSinceStartup;
					this.myMenuCanvas.alpha = 1;
					this.myMenuCanvas.interactable = true;
					Time.timeScale = 0;
				}
			}
			if (((Input.GetButtonDown("Menu")) || (Input.GetKeyDown(KeyCode.Escape)))) {
				if (this.myMenuCanvas.alpha == 1) {
					// The start time is truncated to whole seconds, so the wait can be shorter
					// than a second: a menu opened at 10.7 seconds can close at 11.0.
					if (!(Time.realtimeSinceStartup < this.myMenuStartTime + 1)) {
						this.CloseMenu();
					}
				}
			}
			// myControlsChanged is set by the scheme buttons and stays 1 until scheme 1 or 2 is
			// applied here.
			if (this.myControlsChanged == 1 && Camera.main != null) {
				var mouseOrbit = (MouseOrbit_Custom) Camera.main.GetComponent(typeof(MouseOrbit_Custom));
				var rotateCamArrows = (RotateCamArrows) Camera.main.GetComponent(typeof(RotateCamArrows));
				if (MasterVar.gControlScheme == 1) {
					mouseOrbit.enabled = true;
					rotateCamArrows.enabled = false;
					this.myControlsChanged = 0;
				}
				if (MasterVar.gControlScheme == 2) {
					mouseOrbit.enabled = false;
					rotateCamArrows.enabled = true;
					this.myControlsChanged = 0;
				}
			}
		}
	}
	/// <summary>
	/// Restores the health HUD and resumes time, but only when the toy collection is not open.
	/// </summary>
	public virtual void CloseMenu() {
		if (MasterVar.gCapsuleSwitch == 0) {
			MasterVar.gHealthVisible = 1;
			this.myMenuCanvas.alpha = 0;
			this.myMenuCanvas.interactable = false;
			Time.timeScale = 1;
		}
	}
	public virtual void QuitGame() {
		if (MasterVar.gCapsuleSwitch == 0) {
			Application.Quit();
		}
	}
	public virtual void Button_ControlsOn() {
		if (MasterVar.gCapsuleSwitch == 0) {
			this.myIMGControls.enabled = true;
		}
	}
	public virtual void Button_ControlsOff() {
		if (MasterVar.gCapsuleSwitch == 0) {
			this.myIMGControls.enabled = false;
			MasterVar.gHealthVisible = 1;
		}
	}
	public virtual void Button_Soda() {
		if (MasterVar.gCapsuleSwitch == 0) {
			// A soda heals 50 and is capped at the maximum: 180 of 200 becomes 200, and one soda
			// is used either way.
			if (MasterVar.gSodaCount >= 1) {
				this.myUIAudio.PlayOneShot(this.myHealthSound);
				MasterVar.gRadigetHealth += 50;
				MasterVar.gSodaCount--;
				if (MasterVar.gRadigetHealth > MasterVar.gRadigetMaxHealth) {
					MasterVar.gRadigetHealth = MasterVar.gRadigetMaxHealth;
				}
			}
		}
	}
	public virtual void Button_ControlScheme() {
		// The health HUD is hidden before the collection check, so it is hidden even when the rest
		// of this handler is skipped.
		MasterVar.gHealthVisible = 0;
		if (MasterVar.gCapsuleSwitch == 0) {
			this.myCapsuleButton.enabled = false;
			if (MasterVar.gControlScheme == 1) {
				this.myIMGControlScheme1.enabled = true;
				this.myButtonCS2.enabled = true;
			}
			if (MasterVar.gControlScheme == 2) {
				this.myIMGControlScheme2.enabled = true;
				this.myButtonCS1.enabled = true;
			}
		}
	}
	/// <summary>
	/// Closes both scheme screens whichever one was open, then restores the capsule button and the
	/// health HUD.
	/// </summary>
	public virtual void Button_ControlSchemeClose() {
		MasterVar.gHealthVisible = 1;
		this.myCapsuleButton.enabled = true;
		this.myIMGControlScheme1.enabled = false;
		this.myIMGControlScheme2.enabled = false;
		this.myButtonCS1.enabled = false;
		this.myButtonCS2.enabled = false;
	}
	public virtual void Button_ControlScheme2() {
		// Only the flag is set here; the camera scripts switch on the next Update.
		MasterVar.gControlScheme = 2;
		this.myIMGControlScheme1.enabled = false;
		this.myButtonCS2.enabled = false;
		this.myIMGControlScheme2.enabled = true;
		this.myButtonCS1.enabled = true;
		this.myControlsChanged = 1;
	}
	public virtual void Button_ControlScheme1() {
		// As with scheme 2, Update applies the camera change on its next run.
		MasterVar.gControlScheme = 1;
		this.myIMGControlScheme2.enabled = false;
		this.myButtonCS1.enabled = false;
		this.myIMGControlScheme1.enabled = true;
		this.myButtonCS2.enabled = true;
		this.myControlsChanged = 1;
	}
	public virtual void Button_Capsules() {
		if (MasterVar.gCapsuleSwitch == 0) {
			// Spawns the toy collection far away at 9999 on each axis, marks it open, and resumes
			// time that the menu had stopped.
			Instantiate(this.myToyCollection, new Vector3(9999, 9999, 9999), Quaternion.identity);
			MasterVar.gCapsuleSwitch = 1;
			Time.timeScale = 1;
		}
	}
	public virtual void SaveGame() {
		this.myUIAudio.PlayOneShot(this.mySaveSound);
		// Saves the level name, money, health, soda count and collected toys; the toy list is
		// stored as an int array through PlayerPrefsX.
		PlayerPrefs.SetString("pLevelName", Application.loadedLevelName);
		PlayerPrefs.SetFloat("pPlayerMoney", MasterVar.gRadigetMonies);
		PlayerPrefs.SetInt("pPlayerHealth", MasterVar.gRadigetHealth);
		PlayerPrefs.SetInt("pSodaCount", MasterVar.gSodaCount);
		PlayerPrefsX.SetIntArray("pCapsuleList", MasterVar.gCapsuleToys);
	}
	public virtual void LoadGame() {
		// With no save, GetString returns the default "x" and nothing is loaded.
		if (PlayerPrefs.GetString("pLevelName", "x") != "x") {
			MasterVar.gRadigetMonies = PlayerPrefs.GetFloat("pPlayerMoney");
			MasterVar.gRadigetHealth = PlayerPrefs.GetInt("pPlayerHealth");
			MasterVar.gSodaCount = PlayerPrefs.GetInt("pSodaCount");
			MasterVar.gCapsuleToys = PlayerPrefsX.GetIntArray("pCapsuleList");
			// Time is restored because the menu that calls this may have paused it.
			Time.timeScale = 1;
			// gPrevLevel records the scene being left before the saved level loads.
			MasterVar.gPrevLevel = Application.loadedLevelName;
			Application.LoadLevel(PlayerPrefs.GetString("pLevelName"));
		}
	}
}

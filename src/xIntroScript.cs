/*
 * Sequences the intro through mySwitch. State 0 waits 4 seconds and then enables player steering.
 * State 1 waits for the start textbox's counter to reach 1. State 2 mirrors the player's steering
 * switch onto the NPC until myCamSwitch is destroyed, then plays the camera animation. State 3
 * shows the title after 3 seconds, and state 4 loads myNewLevel on a click after 0.4 more seconds.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xIntroScript : MonoBehaviour {
	public SeekSteer myPlayerSteering = null;
	public SeekSteer myNPCSteering = null;
	public SeekSteer_Textbox myStartTextbox = null;
	public float myTimer = 0;
	public int mySwitch = 0;
	public GameObject myCamSwitch = null;
	public Animation myCamAnim = null;
	public GUITexture myTitle = null;
	public String myNewLevel = null;
	
	public void Update () {
		if(mySwitch==0) {
			myTimer += Time.deltaTime;
			if (myTimer>=4) {
				mySwitch = 1;
				myPlayerSteering.enabled = true;
				myTimer = 0;
			}
		}
		if(myStartTextbox.myAbsoluteCounter==1 && mySwitch==1) {
			mySwitch = 2;
		}
		if(mySwitch==2 && myPlayerSteering.mySwitch==1) {
			myNPCSteering.mySwitch = 1;
		}
		if(mySwitch==2 && myPlayerSteering.mySwitch==0) {
			myNPCSteering.mySwitch = 0;
		}
		// A destroyed Unity object compares equal to null, so this detects myCamSwitch being
		// removed elsewhere.
		if(mySwitch==2 && myCamSwitch==null) {
			mySwitch = 3;
			myCamAnim.Play();
		}
		// States 3 and 4 share this timer, and the reset on entering state 4 restarts it for the
		// 0.4-second click delay.
		if (mySwitch>=3) {
			myTimer += Time.deltaTime;
		}
		if (mySwitch==3 && myTimer>=3) {
			myTimer = 0;
			myTitle.enabled=true;
			mySwitch = 4;
		}
		if (mySwitch==4 && myTimer>=0.4f && Input.GetMouseButton(0)) {
			MasterVar.gPrevLevel = Application.loadedLevelName;
			Application.LoadLevel(myNewLevel);
		}
	}
	
	public void Main () {
	}
}

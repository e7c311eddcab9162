/*
 * Spawns the end capsule at the world origin once the Player stands in the trigger after the
 * textbox's counter has reached 2. mySwitch limits this to a single spawn.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xEndingScript : MonoBehaviour {
	public SeekSteer_Textbox myTextbox = null;
	public GameObject myEndCapsule = null;
	public int mySwitch = 0;
	
	public void OnTriggerStay (Collider other) {
		if(other.gameObject.tag=="Player" && myTextbox.myAbsoluteCounter == 2 && mySwitch==0) {
			Instantiate(myEndCapsule,new Vector3(0,0,0),Quaternion.identity);
			mySwitch = 1;
		}
	}
	
	public void Main () {
	}
}

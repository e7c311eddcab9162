/*
 * Starts the boss fight. A Player entering the trigger arms it, provided myBigdugScript is
 * assigned. The first later frame with the left mouse button held enables the boss attack and
 * chase scripts.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xBigdugFightTrigger : MonoBehaviour {
	public xBigdugScript myBigdugScript = null;
	public MoveTowardsPlayer myBigdugMove = null;
	public int myClickSwitch = 0;
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Player") {
			if(myBigdugScript!=null) {
		myClickSwitch = 1;
			}
		}
	}
	
	public void Update () {
		if(myClickSwitch==1&&Input.GetMouseButton(0)) {
		myBigdugScript.enabled = true;
		myBigdugMove.enabled = true;
		// Setting the value to 2 keeps later clicks from matching, so the scripts are enabled only
		// once.
		myClickSwitch = 2;
		}
	}
	
	public void Main () {
	}
}

/*
 * Throws this rigidbody in alternating pushes. After 3 seconds it pushes along its current facing.
 * After 2 more seconds it turns to face myPlayer and pushes again, and the cycle repeats.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xAppleMechTesting : MonoBehaviour {
	public int myForceAmt = 40;
	public float myTimer;
	public int myAttackVar = 0;
	public GameObject myPlayer = null;
	
	public void FixedUpdate () {
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the timer counts physics
		// time.
		myTimer += Time.deltaTime;
		if (myTimer >= 3 && myAttackVar == 0) {
			myTimer = 0;
			rigidbody.AddForce((transform.forward * myForceAmt));
			myAttackVar = 1;
		}
		if (myTimer >= 2 && myAttackVar == 1) {
			transform.LookAt(myPlayer.transform);
			myTimer = 0;
			rigidbody.AddForce((transform.forward * myForceAmt));
			myAttackVar = 0;
		}
	}
	
	public void Main () {
	}
}

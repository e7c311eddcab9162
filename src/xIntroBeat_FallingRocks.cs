/*
 * Raises the object's height from minimum to maximum over myTime seconds and keeps x while forcing
 * z to 0. Lerp clamps its fraction, so after 5 seconds it holds at maximum.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xIntroBeat_FallingRocks : MonoBehaviour {
	public float minimum = 0f;
	public float maximum = 2f;
	public float myTime = 5f;
	public float myTimer = 0;
	
	public void Update () {
		myTimer += Time.deltaTime;
		transform.position = new Vector3(transform.position.x,Mathf.Lerp(minimum, maximum, myTimer / myTime),0);
	}
	
	public void Main () {
	}
}

/*
 * Releases the bird when the Player enters. It enables the flight script and the timed destroyer
 * and swaps in the flying texture. It then destroys this trigger's own object, so it fires only
 * once.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xBirdFlightTrigger : MonoBehaviour {
	public xBirdFlight myBirdFlight = null;
	public Texture2D myBirdGFX = null;
	public MeshRenderer myBirdMesh = null;
	public DestroyAfterX myDestroyAfterX = null;
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Player") {
		myBirdFlight.enabled = true;
		myDestroyAfterX.enabled = true;
		myBirdMesh.material.mainTexture = myBirdGFX;
		Destroy(gameObject);
		}
	}
	
	public void Main () {
	}
}

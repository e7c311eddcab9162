/*
 * Enables myNewCamera while any collider is inside this trigger and disables it on exit; objects
 * other than the player also trigger it.
 */
using System;
using UnityEngine;
[Serializable]
public class ChangeCamBox : MonoBehaviour {
	public Camera myNewCamera;
	public virtual void OnTriggerEnter(Collider other) {
		this.myNewCamera.enabled = false;
		this.myNewCamera.enabled = true;
	}
	public virtual void OnTriggerExit(Collider other) => this.myNewCamera.enabled = false;
}

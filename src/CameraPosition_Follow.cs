/*
 * Keeps the camera at the offset from the player it had at Awake, moving with the player every
 * frame and turning to look at it.
 */
using System;
using UnityEngine;
[Serializable]
public class CameraPosition_Follow : MonoBehaviour {
	public Transform myPlayerPosition;
	private Vector3 myRelativePosition;
	public virtual void Awake() => this.myRelativePosition = this.transform.position - this.myPlayerPosition.position;
	public virtual void Update() {
		this.transform.position = this.myPlayerPosition.position + this.myRelativePosition;
		this.transform.LookAt(this.myPlayerPosition);
	}
}

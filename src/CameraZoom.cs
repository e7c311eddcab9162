/*
 * After waiting myWaitTimeLimit seconds, shrinks the camera's orthographic size by myZoomSpeed
 * each time myTimeLimit elapses, stopping once the size is no longer positive. It falls back to
 * Camera.main when no camera is assigned.
 */
using System;
using UnityEngine;
[Serializable]
public class CameraZoom : MonoBehaviour {
	public float myWaitTimer;
	public float myWaitTimeLimit = 8f;
	public int mySwitch;
	public float myTimer;
	public float myTimeLimit = 0.01f;
	public Camera myCamera;
	public float myZoomSpeed = 0.05f;
	public virtual void Start() {
		if (this.myCamera == null) {
			this.myCamera = Camera.main;
		}
	}
	public virtual void Update() {
		if (this.mySwitch == 0) {
			this.myWaitTimer += Time.deltaTime;
			if (!(this.myWaitTimer < this.myWaitTimeLimit)) {
				this.mySwitch = 1;
			}
		}
		if (this.mySwitch == 1) {
			this.myTimer += Time.deltaTime;
			if (!(this.myTimer < this.myTimeLimit)) {
				// The check comes before the subtraction, so the size can end just below zero:
				// from 0.03 with a step of 0.05, it goes to -0.02 and then stops.
				if (!(this.myCamera.orthographicSize <= 0)) {
					this.myCamera.orthographicSize = this.myCamera.orthographicSize - this.myZoomSpeed;
					this.myTimer = 0;
				}
			}
		}
	}
}

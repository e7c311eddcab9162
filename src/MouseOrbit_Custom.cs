using System;
using UnityEngine;
[Serializable]
public class MouseOrbit_Custom : MonoBehaviour {
	public Transform target;
	public float distance = 10f;
	public float xSpeed = 250f;
	public float ySpeed = 120f;
	/// <summary>
	/// Control scheme 1: while CamLook is held, the mouse turns the camera around the target.
	/// </summary>
	public virtual void LateUpdate() {
		var angles = this.transform.eulerAngles;
		if (Input.GetButton("CamLook")) {
			angles.y += Input.GetAxis("Mouse X") * this.xSpeed * 0.02f;
			angles.x -= Input.GetAxis("Mouse Y") * this.ySpeed * 0.02f;
		}
		Orbit(this.transform, this.target, angles, this.distance);
	}
	/// <summary>
	/// Places the camera distance away from the target at the given angles, looking at it. Both
	/// control schemes use it, so switching keeps the view.
	/// </summary>
	public static void Orbit(Transform camera, Transform target, Vector3 angles, float distance) {
		if (target != null) {
			camera.rotation = Quaternion.Euler(angles.x, angles.y, 0);
			camera.position = camera.rotation * new Vector3(0, 0, -distance) + target.position;
		}
	}
}

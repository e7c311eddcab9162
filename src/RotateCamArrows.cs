using System;
using UnityEngine;
[Serializable]
public class RotateCamArrows : MonoBehaviour {
	public Transform target;
	public float distance = 10f;
	public float rotateSpeed = 90f;
	/// <summary>
	/// Control scheme 2: the left and right arrow keys turn the camera around the target,
	/// rotateSpeed degrees a second.
	/// </summary>
	public virtual void LateUpdate() {
		var angles = this.transform.eulerAngles;
		if (Input.GetKey(KeyCode.LeftArrow)) {
			angles.y += this.rotateSpeed * Time.deltaTime;
		}
		if (Input.GetKey(KeyCode.RightArrow)) {
			angles.y -= this.rotateSpeed * Time.deltaTime;
		}
		MouseOrbit_Custom.Orbit(this.transform, this.target, angles, this.distance);
	}
}

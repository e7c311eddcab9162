/*
 * Rotates about local X from minAngle toward maxAngle over myTimeAdjust seconds of Time.time;
 * LerpAngle clamps at maxAngle after that.
 */
using System;
using UnityEngine;
[Serializable]
public class CapsuleOpen : MonoBehaviour {
	public float minAngle;
	public float maxAngle = 90f;
	public int myTimeAdjust = 2;
	public virtual void Update() {
		var z = Mathf.LerpAngle(this.minAngle, this.maxAngle, Time.time / this.myTimeAdjust);
		this.transform.localEulerAngles = new Vector3(z, 0, 0);
	}
}

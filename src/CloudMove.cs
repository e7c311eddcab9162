using System;
using UnityEngine;
[Serializable]
public class CloudMove : MonoBehaviour {
	public Vector3 myDirection = Vector3.forward;
	public float mySpeed = 1f;
	/// <summary>
	/// Moves steadily, mySpeed units a second along myDirection, while enabled.
	/// </summary>
	public virtual void Update() {
		this.transform.position = this.transform.position + this.myDirection * this.mySpeed * Time.deltaTime;
	}
}

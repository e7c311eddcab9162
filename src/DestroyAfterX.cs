using System;
using UnityEngine;
[Serializable]
public class DestroyAfterX : MonoBehaviour {
	public float myTime = 3f;
	public float myTimer;
	/// <summary>
	/// Counts only while enabled, so the object is removed myTime seconds after it is switched on.
	/// </summary>
	public virtual void Update() {
		this.myTimer += Time.deltaTime;
		if (!(this.myTimer < this.myTime)) {
			Destroy(this.gameObject);
		}
	}
}

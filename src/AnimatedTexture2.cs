/*
 * Scrolls the renderer's main texture sideways by myOffset each time the accumulated frame time
 * reaches a tenth of myTime. When myOffsetLimit is positive, the running offset wraps back to zero
 * once it reaches that limit.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimatedTexture2 : MonoBehaviour {
	public float myTimer;
	public float myTime = 1;
	public float myOffset = 0.01f;
	public float myOffsetTotal;
	public float myOffsetLimit;
	public virtual void Update() {
		this.myTimer += Time.deltaTime;
		// With myTime at 1, a step happens roughly every 0.1 seconds.
		if (!(this.myTimer < this.myTime / 10)) {
			this.myOffsetTotal = this.myOffset + this.myOffsetTotal;
			this.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(this.myOffsetTotal, 0));
			this.myTimer = 0;
		}
		if (!(this.myOffsetLimit <= 0)) {
			if (!(this.myOffsetTotal < this.myOffsetLimit)) {
				this.myOffsetTotal = 0;
			}
		}
	}
}

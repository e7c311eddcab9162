/*
 * Scrolls this object's main texture sideways, with the offset equal to elapsed game time times
 * scrollSpeed, which makes it a continuous wave.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class WaveScript : MonoBehaviour {
	public float scrollSpeed = 0.5f;
	
	public void Update () {
		float offset = (Time.time * this.scrollSpeed);
		renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
	}
	
	public void Main () {
	}
}

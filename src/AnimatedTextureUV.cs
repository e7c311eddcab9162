using System;
using UnityEngine;
[Serializable]
public class AnimatedTextureUV : MonoBehaviour {
	public int uvAnimationTileX = 4;
	public int uvAnimationTileY = 1;
	public int framesPerSecond = 5;
	public virtual void Update() {
		// Frame index into a tile sheet. With a 4x1 sheet at 5 fps, t = 1.0 s gives 5 % 4 = frame
		// 1, an x offset of 0.25. Setting framesPerSecond to 0 holds frame 0.
		var num = (int)(Time.time * this.framesPerSecond);
		num %= this.uvAnimationTileX * this.uvAnimationTileY;
		var vector = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		var num2 = num % this.uvAnimationTileX;
		var num3 = num / this.uvAnimationTileX;
		// Rows count from the top, because UV y starts at the bottom.
		var offset = new Vector2(num2 * vector.x, 1f - vector.y - num3 * vector.y);
		this.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
		this.GetComponent<Renderer>().material.SetTextureScale("_MainTex", vector);
	}
}

/*
 * Plays a sprite-sheet animation by picking a frame from elapsed game time, then setting the
 * material's main texture offset and scale to that tile of a uvAnimationTileX by uvAnimationTileY
 * grid.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimatedTextureUV : MonoBehaviour {
	public int uvAnimationTileX = 4;
	public int uvAnimationTileY = 1;
	public int framesPerSecond = 5;
	public virtual void Update() {
		var frame = (int)(Time.time * this.framesPerSecond);
		frame %= this.uvAnimationTileX * this.uvAnimationTileY;
		var size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		var column = frame % this.uvAnimationTileX;
		var row = frame / this.uvAnimationTileX;
		// Rows are counted from the top because the UV origin is bottom-left. With a 4 by 1 grid
		// and frame 2, the offset is (0.5, 0).
		var offset = new Vector2(column * size.x, 1f - size.y - row * size.y);
		this.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
		this.GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);
	}
}

/*
 * Draws fadeOutTexture over the whole screen at an alpha that moves by fadeDir × fadeSpeed per
 * second on each repaint and is clamped to the range 0–1. fadeOut turns the direction around, so
 * the screen darkens.
 */
using System;
using UnityEngine;
[Serializable]
public class Fade : MonoBehaviour {
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	public float alpha;
	/// <summary>
	/// -1 fades in (and keeps a clear screen clear), 1 fades out to fadeOutTexture.
	/// </summary>
	public int fadeDir = -1;
	public virtual void OnGUI() {
		if (Event.current.type == EventType.Repaint) {
			this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
		}
		this.alpha = Mathf.Clamp01(this.alpha);
		var guiColor = GUI.color;
		guiColor.a = this.alpha;
		GUI.color = guiColor;
		GUI.depth = this.drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.fadeOutTexture);
	}
	public virtual void fadeOut() {
		this.fadeDir = 1;
	}
}

using System;
using UnityEngine;
[Serializable]
public class CustomMouse : MonoBehaviour {
	public Texture2D cursorImage;
	public int cursorSize = 32;
	public virtual void Start() {
		Screen.showCursor = false;
	}
	/// <summary>
	/// Draws cursorImage at the mouse in place of the hidden system cursor; GUI y counts from the
	/// top of the screen.
	/// </summary>
	public virtual void OnGUI() {
		GUI.depth = -1;
		GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, this.cursorSize, this.cursorSize), this.cursorImage);
	}
}

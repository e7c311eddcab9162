using System;
using UnityEngine;
[Serializable]
public class GUIOnMouseOver : MonoBehaviour {
	/// <summary>
	/// 1 shows the caption, 0 hides it while a capsule or the toy collection is on screen.
	/// </summary>
	public int mySwitch = 1;
	public string myScrollbarText;
	public virtual void OnGUI() {
		if (this.mySwitch == 1) {
			GUI.Label(new Rect(20, Screen.height - 60, Screen.width - 40, 40), this.myScrollbarText);
		}
	}
}

/*
 * At start, writes myCaption into the scrolling text of the GUIOnMouseOver on the Player-tagged
 * object; such an object must exist.
 */
using System;
using UnityEngine;
[Serializable]
public class CaptionScript : MonoBehaviour {
	public string myCaption;
	public virtual void Start() {
		var player = GameObject.FindWithTag("Player");
		var mouseOver = (GUIOnMouseOver) player.GetComponent(typeof(GUIOnMouseOver));
		mouseOver.myScrollbarText = this.myCaption;
	}
}

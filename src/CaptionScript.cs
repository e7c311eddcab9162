using System;
using UnityEngine;
[Serializable]
public class CaptionScript : MonoBehaviour {
	public string myCaption;
	public virtual void Start() {
		// Needs a Player-tagged object with GUIOnMouseOver when the scene starts.
		var gameObject = GameObject.FindWithTag("Player");
		var gUIOnMouseOver = (GUIOnMouseOver) gameObject.GetComponent(typeof(GUIOnMouseOver));
		gUIOnMouseOver.myScrollbarText = this.myCaption;
	}
}

using System;
using UnityEngine;
[Serializable]
public class SeekSteer_Textbox : MonoBehaviour {
	[Multiline]
	public string[] myText;
	/// <summary>
	/// The page shown, counted up by each click; the cutscenes wait for it.
	/// </summary>
	public int myAbsoluteCounter;
	public float myTimer;
	public virtual void Start() {
		this.GetComponent<GUIText>().text = this.myText[0];
	}
	/// <summary>
	/// Clicks half a second apart turn the pages; a click on the last page removes the text box.
	/// </summary>
	public virtual void Update() {
		this.myTimer += Time.deltaTime;
		if (Input.GetMouseButton(0) && this.myTimer >= 0.5f) {
			this.myTimer = 0;
			if (this.myAbsoluteCounter >= this.myText.Length - 1) {
				Destroy(this.gameObject);
			} else {
				this.myAbsoluteCounter++;
				this.GetComponent<GUIText>().text = this.myText[this.myAbsoluteCounter];
			}
		}
	}
}

/*
 * Typewriter effect for a GUIText. When myTextSwitch is 1, Update saves the current text, blanks
 * it and starts TypeText, which appends one character every letterPause seconds and plays the
 * sound on myPlayerAudio for each one.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class AutoText : MonoBehaviour {
	public float letterPause = 0.2f;
	public AudioClip sound;
	public int myTextSwitch = 1;
	private string word;
	public AudioSource myPlayerAudio;
	public virtual void Update() {
		if (this.myTextSwitch == 1) {
			this.word = this.GetComponent<GUIText>().text;
			this.GetComponent<GUIText>().text = string.Empty;
			this.StartCoroutine(this.TypeText());
			// Resetting the switch makes the capture happen once; setting it back to 1 restarts
			// typing with whatever text is showing at that moment.
			this.myTextSwitch = 0;
		}
	}
	public virtual IEnumerator TypeText() {
		foreach (var letter in this.word.ToCharArray()) {
			this.GetComponent<GUIText>().text += letter;
			if (this.sound) {
				this.myPlayerAudio.PlayOneShot(this.sound, 2);
			}
			yield return new WaitForSeconds(this.letterPause);
		}
	}
}

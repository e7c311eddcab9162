/*
 * Pages through the ending text while the left mouse button is held, advancing at most once every
 * 0.5 seconds. Holding the button on the last page quits the application. With three entries, the
 * counter goes 0→1→2, and at 2 the quit branch takes over.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xCapsuleEnd : MonoBehaviour {
	public Text myDescription = null;
	public float myTimer = 0;
	[Multiline]
	public String[] myText = null;
	public int myCounter = 0;
	
	public void Update () {
		myTimer += Time.deltaTime;
		if(Input.GetMouseButton(0) && myCounter<=myText.Length-2 && myTimer>=0.5f) {
		myCounter ++;
		// Resetting the timer here stops the quit check below from firing in the same frame as the
		// last advance.
		myTimer = 0;
		myDescription.text = myText[myCounter];
		}
		if(Input.GetMouseButton(0) && myCounter>=myText.Length-1 && myTimer>=0.5f) {
		Application.Quit();
		}
	}
	
	public void Main () {
	}
}

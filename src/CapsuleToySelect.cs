/*
 * On Awake, picks a random index into myTextures, shows that texture with the matching
 * description, and marks that toy as collected in MasterVar.gCapsuleToys.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class CapsuleToySelect : MonoBehaviour {
	[Multiline]
	public string[] myDescriptions;
	public Texture2D[] myTextures;
	public MeshRenderer myToyObj;
	public Text myCapsuleText;
	public int myCounter;
	public virtual void Awake() {
		// The integer Range excludes its maximum, so the index is between 0 and Length-1.
		// myDescriptions and gCapsuleToys need at least as many entries.
		this.myCounter = UnityEngine.Random.Range(0, this.myTextures.Length);
		this.myToyObj.material.mainTexture = this.myTextures[this.myCounter];
		this.myCapsuleText.text = this.myDescriptions[this.myCounter];
		MasterVar.gCapsuleToys[this.myCounter] = 1;
	}
}

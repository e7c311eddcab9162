/*
 * Draws the capsule-toy collection menu over a background texture. Each collected toy (flag 1 in
 * MasterVar.gCapsuleToys) appears as an icon button in a ten-column grid. Clicking an icon shows
 * that toy's description and puts its texture on the preview mesh, which myObjCam renders. Update
 * hides the player's mouse-over GUI and health while the menu exists. Menu or Escape sets
 * timeScale to 0, clears gCapsuleSwitch, destroys the capsule prefab and restores that GUI.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class _CapsuleMenu : MonoBehaviour {
	public Texture2D[] myTextures = null;
	public String[] myDescriptions = null;
	public int myXBuffer = 48;
	public int myYBuffer = 32;
	public Texture2D myBGText = null;
	public Camera myObjCam = null;
	public Font myFont = null;
	public int myStartSwitch = 0;
	public int myTextNumber = 0;
	public MeshRenderer myToyMesh = null;
	public Texture2D[] myToyTextures = null;
	public GameObject myCapsulePrefab = null;
	public GUIStyle myGuiStyle = null;
	
	public void OnGUI () {
		myGuiStyle = GUIStyle.none;
		myGuiStyle.font = myFont;
		myGuiStyle.wordWrap = true;
		myGuiStyle.alignment = TextAnchor.MiddleCenter;
		myGuiStyle.fontSize = 24;
		myGuiStyle.normal.textColor = Color.white;
		GUI.depth = 0;
		GUI.DrawTexture(new Rect(20, 30, 600, 440), myBGText);
		// myTextures sets the loop length, and gCapsuleToys, myToyTextures and myDescriptions are
		// read at the same index i.
		for (int i = 0; i < myTextures.Length; i++) {
			if (MasterVar.gCapsuleToys[i] == 1) {
				// Toy 13, for example, lands in row 1, column 3, at x 100+48*3=244 and y
				// 300+32*1=332.
				int row = Mathf.FloorToInt(i / 10);
				int column = (i % 10);
				if (GUI.Button(new Rect(100 + (myXBuffer * column), 300 + (myYBuffer * row), 32, 32), myTextures[i], GUIStyle.none)) {
					myStartSwitch = 1;
					myTextNumber = i;
					myToyMesh.enabled = true;
					myToyMesh.material.mainTexture = myToyTextures[i];
				}
			}
		}
		// The description label stays hidden until some icon has been clicked.
		if (myStartSwitch >= 1) {
			GUI.Label(new Rect(20, 190, 600, 100), myDescriptions[myTextNumber], myGuiStyle);
		}
		if (myObjCam != null) {
			myObjCam.Render();
		}
	}
	
	public void Update () {
		GameObject Player = GameObject.FindWithTag("Player");
		GUIOnMouseOver MouseOver = null;
		int i = 0;
		if (Player != null) {
			MouseOver = (GUIOnMouseOver)Player.GetComponent(typeof(GUIOnMouseOver));
			// i is a local that starts at 0 every frame, so this branch runs on every frame in
			// which a Player exists.
			if (i == 0) {
				MouseOver.mySwitch = 0;
				MasterVar.gHealthVisible = 0;
				i = 1;
			}
		}
		if (Input.GetButtonDown("Menu") || Input.GetKeyDown(KeyCode.Escape)) {
			Time.timeScale = 0f;
			MasterVar.gCapsuleSwitch = 0;
			i = 1;
			myGuiStyle.fontSize = 16;
			Destroy(myCapsulePrefab);
			if (Player != null) {
				MouseOver = (GUIOnMouseOver)Player.GetComponent(typeof(GUIOnMouseOver));
				MouseOver.mySwitch = 1;
				MasterVar.gHealthVisible = 1;
			}
		}
	}
	
	public void Main () {
	}
}

/*
 * Runs a short scripted scene as states in myCounter: 0 shows the first line until a mouse press,
 * 1 shows the second line while the ship moves for myTimeLimit seconds, 2 fades out for
 * myFadeOutTime seconds, and 3 loads myNewScene.
 */
using UnityEngine;

[System.Serializable]
public class x_AirshipEscape_Script : MonoBehaviour
{
	/// <summary>
	/// Only entries 0 and 1 of myText are shown.
	/// </summary>
	[MultilineAttribute]
	
	public string[] myText;
	
	public GUITexture myGUITextbox;
	public GUIText myGUIText;
	
	public CloudMove myShipMvmt;
	
	public int myCounter = 0;
	
	public float myTimer = 0;
	public float myTimeLimit = 10;
	
	public Fade myFade;
	
	public string myNewScene;
	public float myFadeOutTime = 3;
	// Use this for initialization
	public virtual void  Start (){
		myGUITextbox.enabled = true;
		myGUIText.enabled = true;
		myGUIText.text = myText[0];
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(Input.GetMouseButton(0) && myCounter == 0){
			myGUIText.text = myText[1];
			myShipMvmt.enabled = true;
			myCounter = 1;
		}
		
		// The timer keeps running in every state from 1 onward.
		if(myCounter >= 1){
			myTimer += Time.deltaTime;
		}
		
		if(myTimer >= myTimeLimit && myCounter == 1){
			myCounter = 2;
			// Reset so the fade-out wait is measured from zero.
			myTimer = 0;
			myFade.fadeOut();
		}
		
		if(myCounter == 2){
			if(myTimer >= myFadeOutTime){
			myTimer = 0;
				myCounter = 3;
				MasterVar.gPrevLevel = Application.loadedLevelName;
				Application.LoadLevel(myNewScene);
			}
		}
	}
}

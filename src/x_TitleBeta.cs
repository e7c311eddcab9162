/*
 * Title screen logic: OnGUI draws a full-screen overlay texture whose alpha moves toward 0 or 1,
 * and NewGame raises it, hides the cursor, spawns the zoom effect and starts the timer after which
 * Update loads myStartLevel. LoadGame copies saved values from PlayerPrefs into MasterVar and
 * loads the saved level. QuitGame exits the application.
 */
using UnityEngine;

[System.Serializable]
public class x_TitleBeta : MonoBehaviour
{
	public string myStartLevel;
	
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	public float myTimeBeforeNewScene = 1.0f;
	public string myNewLevelName;
	public float myTimer = 0.0f;
	
	public int myEntrySwitch = 0;
	
	private float alpha;
	/// <summary>
	/// -1 lowers alpha and 1 raises it; alpha starts at 0, so the overlay stays clear until
	/// NewGame.
	/// </summary>
	private int fadeDir = -1;
	
	public GameObject myZoomTrans;
	
	public virtual void  OnGUI (){
		// OnGUI can run several times a frame, so alpha changes only on Repaint; at fadeSpeed 0.3
		// a full fade takes about 3.3 seconds.
		if (Event.current.type == EventType.Repaint) {
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
		}
		alpha = Mathf.Clamp01(alpha);
		
		Color guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	
		// Update is called once per frame
	public virtual void  Update (){
	 	if (myEntrySwitch == 1) {
	 		myTimer += Time.deltaTime;
			if(myTimer >= myTimeBeforeNewScene){
	        	MasterVar.gPrevLevel = Application.loadedLevelName;
	        	Application.LoadLevel(myStartLevel);
	     	}
	 	}
	}
	
	public virtual void NewGame(){
		Screen.showCursor = false;
		
		myEntrySwitch = 1;
		
		fadeDir = 1;	
		
		Instantiate(myZoomTrans, transform.position, Quaternion.identity);
	}
	
	public virtual void LoadGame(){
		// "x" is the default returned when no level name was saved, so nothing loads then.
		if(PlayerPrefs.GetString("pLevelName", "x") != "x"){
			MasterVar.gRadigetMonies = PlayerPrefs.GetFloat("pPlayerMoney");
			MasterVar.gRadigetHealth = PlayerPrefs.GetInt("pPlayerHealth");
			
			MasterVar.gSodaCount = PlayerPrefs.GetInt("pSodaCount");
			MasterVar.gCapsuleToys = PlayerPrefsX.GetIntArray("pCapsuleList");
			
			// Resets time scale so the loaded level runs at normal speed.
			Time.timeScale = 1;
			MasterVar.gPrevLevel = Application.loadedLevelName;
			Application.LoadLevel(PlayerPrefs.GetString("pLevelName"));
		}
	}
	
	public virtual void QuitGame(){
		Application.Quit();
	}
}

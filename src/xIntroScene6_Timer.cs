using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xIntroScene6_Timer : MonoBehaviour {
	public float myTimer = 0;
	public float myTimeLimit = 75;
	public int mySwitch = 0;
	public String myNewScene = null;
	public GameObject myAudioObj = null;
	public AudioSource myAudio = null;
	public bool myFadeSwitch = false;
	public Texture2D fadeOutTexture = null;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1;
	private int fadeDir = -1;
	
	public void Update () {
		myTimer += Time.deltaTime;
		if (myAudio == null) {
			myAudioObj = GameObject.FindWithTag("MusicSource");
			if (myAudioObj != null) {
				myAudio = (AudioSource)myAudioObj.GetComponent(typeof(AudioSource));
			}
		}
		if(myTimer>=myTimeLimit && mySwitch==0) {
			mySwitch = 1;
			fadeOut();
		}
		// Music drops 0.2 volume per second, so 5 seconds from full.
		if (mySwitch == 1 && myAudio != null && myAudio.volume>0) {
			myAudio.volume = myAudio.volume - 0.2f * Time.deltaTime;
		}
		// Clamp01 makes alpha exactly 1 at full fade, so the scene loads only once the fade is
		// complete; with the fade switch off it loads at the time limit.
		if ((alpha==1 || myFadeSwitch==false) && mySwitch==1) {
			if (myAudio != null) {
				myAudio.Stop();
				// Reset to full so the music source is not left silent.
				myAudio.volume = 1;
			}
			MasterVar.gPrevLevel = Application.loadedLevelName;
			Application.LoadLevel(myNewScene);
		}
	}
	
	public void OnGUI () {
		if (myFadeSwitch==true) {
			// OnGUI can run several times per frame; the fade moves only on the repaint.
			if (Event.current.type == EventType.Repaint) {
				alpha += fadeDir * fadeSpeed * Time.deltaTime; 
			}
			alpha = Mathf.Clamp01(alpha);	
			Color guiColor = GUI.color;
			guiColor.a = alpha;
			GUI.color = guiColor;
			GUI.depth = drawDepth;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeOutTexture);
		}
	}
	
	public void fadeIn () {
		fadeDir = -1;
	}
	
	public void fadeOut () {
		fadeDir = 1;
	}
	
	public void Start () {
		if(myFadeSwitch==true) alpha = 1;
        else alpha = 0;
	}
	
	public void Main () {
	}
}

/*
 * Plays the magic-can scene change. Touching it hides the can, freezes the player and enters state
 * 1, which raises the music pitch, enables fog and pulls it closer each frame. After myTimeLimit
 * seconds it destroys the flowers, light and beam and enters state 2. State 2 turns off the skybox
 * and fog, switches to the new song, resets the pitch and gives back movement.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xCave2_MaglcCan : MonoBehaviour {
	public int mySwitch = 0;
	public float myTimer = 0;
	public float myPitchRaise = 0.5f;
	public float myFogSpeed = 0.2f;
	public float myTimeLimit = 5f;
	public AudioSource myAudio = null;
	public Skybox mySkybox = null;
	public PM_CamRelative_Jumping myPlayerMvmt = null;
	public MeshRenderer myMeshRenderer = null;
	public AudioClip myNewSong = null;
	public GameObject myFlowers = null;
	public GameObject myLight = null;
	public GameObject myLightBeam = null;
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Player") {
			myMeshRenderer.enabled = false;
			myPlayerMvmt = (PM_CamRelative_Jumping)other.gameObject.GetComponent(typeof(PM_CamRelative_Jumping));
			myPlayerMvmt.enabled = false;
			mySwitch = 1;
		}
	}
	
	public void Update () {
		if(mySwitch==1) {
			GameObject myMusicSource = GameObject.FindWithTag("MusicSource");
			if(myMusicSource!=null) {
				// The music source is stored in a field because state 2 reuses it after the timer
				// ends.
				myAudio = (AudioSource)myMusicSource.GetComponent(typeof(AudioSource));
				myAudio.pitch = myAudio.pitch + myPitchRaise * Time.deltaTime;
			}
			RenderSettings.fog = true;
			// At the default speed of 0.2, the fog end moves in by 1 unit over the 5-second limit.
			RenderSettings.fogEndDistance -= myFogSpeed*Time.deltaTime;
			GameObject myCam = GameObject.FindWithTag("MainCamera");
			if(myCam!=null) {
				// The camera skybox is cached here because state 2 disables it.
				mySkybox = (Skybox)myCam.GetComponent(typeof(Skybox));
			}
			myTimer += Time.deltaTime;
			if(myTimer>=myTimeLimit) {
				Destroy(myFlowers);
				Destroy(myLight);
				Destroy(myLightBeam);
				mySwitch = 2;
			}
		}
		// State 2 repeats on every frame. The clip comparison makes the new song start only once
		// instead of restarting every frame.
		if (mySwitch==2) {
			mySkybox.enabled = false;
			RenderSettings.fog = false;
			if(myAudio.clip!=myNewSong) {
				myAudio.clip = myNewSong;
				myAudio.Play();
			}
			myAudio.pitch = 1;
			myPlayerMvmt.enabled = true;
		}
	}
	public void Main () {
	}
}

/*
 * Waits for the textbox object to disappear, then swaps in a new song, shows a black screen, plays
 * a sound effect and loads myNewLevel about 0.3 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class xScene5AttackCutscene : MonoBehaviour
{
	public GameObject myTextbox;
	public MeshRenderer myBlackScreen;
	public AudioSource mySFX;
	
	public string myNewLevel;
	
	public int mySwitch = 0;
	
	public float myTimer;
	
	public AudioClip mySong;
	// Update is called once per frame
	public virtual void  Update (){
		// Unity's == treats a destroyed object as null, and setting mySwitch to 1 keeps this block
		// to a single run.
		if(myTextbox == null && mySwitch == 0){
			GameObject myMusicSource = GameObject.FindWithTag("MusicSource");
			if(myMusicSource != null){
   				AudioSource myMusicAudio = myMusicSource.GetComponent<AudioSource>();
				myMusicAudio.clip = mySong;
				myMusicAudio.Play();
			}
			mySwitch = 1;
			myBlackScreen.enabled = true;
			mySFX.Play();
		}
		
		if(mySwitch == 1){
			myTimer += Time.deltaTime;
			if(myTimer >= 0.3f){
				// Records the current level before leaving it.
				MasterVar.gPrevLevel = Application.loadedLevelName;
				Application.LoadLevel(myNewLevel);
			}
		}
	}
}

/*
 * Once myObjectCheck is destroyed or unset, waits myTimeLimit seconds, then sets the shared music
 * source to myMusic, or stops it if myMusic is null, just once.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicOnDestroy : MonoBehaviour
{
	public AudioClip myMusic;

	public GameObject myMusicObj;

	public GameObject myAudioPrefab;

	public GameObject myObjectCheck;

	public int mySwitch;

	public float myTimeLimit;

	public float myTimer;

	public virtual void Update()
	{
		if (myObjectCheck == null && mySwitch == 0)
		{
			myTimer = myTimer + Time.deltaTime;
			if ((myTimer >= myTimeLimit))
			{
				// Reuses the object tagged MusicSource, or spawns myAudioPrefab here; either must
				// carry an AudioSource for the next step.
				myMusicObj = GameObject.FindWithTag("MusicSource");
				if (myMusicObj == null)
				{
					myMusicObj = (GameObject)Instantiate(myAudioPrefab, transform.position, Quaternion.identity);
				}
				AudioSource audioSource = (AudioSource)myMusicObj.GetComponent(typeof(AudioSource));
				// When the clip already matches, it is left alone, so the same music does not
				// restart.
				if (audioSource.clip != myMusic)
				{
					if (myMusic != null)
					{
						audioSource.clip = myMusic;
						audioSource.Play();
					}
					if (myMusic == null)
					{
						audioSource.Stop();
					}
				}
				mySwitch = 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * On start, finds the MusicSource-tagged object or spawns myAudioPrefab, then sets its clip to
 * myMusic and plays it, unless that clip is already set, so matching music keeps playing.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicTrigger : MonoBehaviour
{
	public AudioClip myMusic;

	public GameObject myMusicObj;

	public GameObject myAudioPrefab;

	public virtual void Start()
	{
		myMusicObj = GameObject.FindWithTag("MusicSource");
		if (myMusicObj == null)
		{
			myMusicObj = (GameObject)Instantiate(myAudioPrefab, transform.position, Quaternion.identity);
		}
		AudioSource audioSource = (AudioSource)myMusicObj.GetComponent(typeof(AudioSource));
		if (audioSource.clip != myMusic)
		{
			audioSource.clip = myMusic;
			audioSource.Play();
		}
	}

	public virtual void Main()
	{
	}
}

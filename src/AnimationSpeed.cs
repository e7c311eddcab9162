/*
 * Every frame, sets the playback speed of the Animation's default clip to myNewAnimSpeed, so
 * changes take effect immediately.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimationSpeed : MonoBehaviour {
	public float myNewAnimSpeed = 1;
	public virtual void Start() { }
	public virtual void Update() => this.GetComponent<Animation>()[this.GetComponent<Animation>().clip.name].speed = this.myNewAnimSpeed;
}

/*
 * Steers a CharacterController across the ground plane with no gravity. Awake gives it a random
 * yaw and picks its first target heading. Update turns it toward targetRotation and moves it
 * forward at speed units per second. Main, when run as a coroutine, picks a new heading every
 * directionChangeInterval seconds, so its turns drift in steps of at most maxHeadingChange
 * degrees.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
[RequireComponent(typeof(CharacterController))]
public partial class Wander_NoGrav : MonoBehaviour {
	public float speed = 5f;
	public float directionChangeInterval = 1f;
	public float maxHeadingChange = 30f;
	
	public float heading;
	public Vector3 targetRotation;
	
	
	public void Awake () {
		// The integer overload of Random.Range excludes its upper bound, so the starting yaw is a
		// whole degree from 0 to 359.
		transform.eulerAngles = new Vector3(0f, UnityEngine.Random.Range(0, 360), 0f);
		this.heading = transform.eulerAngles.y;
		this.NewHeadingRoutine();
	}
	
	public void Update () {
		CharacterController Controller = (CharacterController)GetComponent(typeof(CharacterController));
		// Slerp treats the Euler angles as plain vectors. The step fraction is deltaTime times
		// directionChangeInterval, so at 60 fps with the default of 1 it closes about 1.7% of the
		// gap each frame.
		transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, this.targetRotation, ((Time.deltaTime * this.directionChangeInterval)));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Controller.Move(forward * this.speed * Time.deltaTime);
	}
	
	public void NewHeadingRoutine () {
		// Clamping keeps the new heading inside 0..360. For example, heading 10 with a change of
		// 30 gives floor 0 and ceil 40, so the next heading falls between 0 and 40.
		float floor = Mathf.Clamp((this.heading - this.maxHeadingChange), 0f, 360f);
		float ceil = Mathf.Clamp((this.heading + this.maxHeadingChange), 0f, 360f);
		this.heading = UnityEngine.Random.Range(floor, ceil);
		this.targetRotation = new Vector3(0f, this.heading, 0f);
	}
	
	public IEnumerator Main () {
		while (true) {
			this.NewHeadingRoutine();
			yield return new WaitForSeconds(this.directionChangeInterval);
		}
	}
}

/*
 * Flies the bird away once enabled. Start turns it to face the player, and each frame it moves
 * along a local vector scaled by speed. With the defaults, (0, 20, 1) times -2 gives 40 units per
 * second downward and 2 backward, away from where it faced the player.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xBirdFlight : MonoBehaviour {
	public float speed = -2f;
	public float gravity = 20f;
	private Vector3 moveDirection = Vector3.zero;
	
	public void Update () {
		CharacterController Controller = (CharacterController)GetComponent(typeof(CharacterController));
		moveDirection = new Vector3(0, gravity, 1);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		Controller.Move(moveDirection * Time.deltaTime);
	}
	
	public void Start () {
		GameObject myPlayer = GameObject.FindWithTag("Player");
		if(myPlayer!=null) {
		transform.LookAt(myPlayer.transform);
		}
	}
	
	public void Main () {
	}
}

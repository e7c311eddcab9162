/*
 * On the ground, smoothed Horizontal/Vertical input becomes a local-space velocity scaled by
 * speed, and holding Jump sets upward speed; in the air that velocity carries on while gravity
 * lowers y every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class PM_JumpingTest : MonoBehaviour
{
	public float speed = 6f;

	public float jumpSpeed = 8f;

	public float gravity = 20f;

	private Vector3 moveDirection;

	public PM_JumpingTest()
	{
		moveDirection = Vector3.zero;
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		if (characterController.isGrounded)
		{
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if (Input.GetButton("Jump"))
			{
				moveDirection.y = jumpSpeed;
			}
		}
		// Example: jumpSpeed 8 and gravity 20 give about 0.4 s of rising before y turns negative.
		moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
		characterController.Move(moveDirection * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}

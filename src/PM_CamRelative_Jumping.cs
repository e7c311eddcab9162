/*
 * Moves the CharacterController from raw input taken relative to the main camera's view, turning
 * the current move direction toward the input and adding jumping and gravity. Steering and jumping
 * happen only on the ground; in the air the last velocity carries on while gravity builds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class PM_CamRelative_Jumping : MonoBehaviour
{
	public float speed = 3f;

	public float jumpSpeed = 4f;

	public float gravity = 8f;

	public int rotateSpeed = 100;

	public Vector3 tempTarget;

	public Transform myCameraTransform;

	private Vector3 moveDirection;

	public PM_CamRelative_Jumping()
	{
		moveDirection = Vector3.zero;
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		// The camera's forward is flattened and normalized so looking up or down does not slow
		// movement; right is that vector turned 90° about the vertical axis.
		Vector3 forward = Camera.main.transform.forward;
		forward.y = 0;
		forward = Vector3.Normalize(forward);
		Vector3 right = Quaternion.Euler(new Vector3(0, 90, 0)) * forward;
		tempTarget = (forward * Input.GetAxisRaw("Vertical")) + (right * Input.GetAxisRaw("Horizontal"));
		if (tempTarget != Vector3.zero)
		{
			if (characterController.isGrounded)
			{
				// Turns by at most rotateSpeed degrees (100, about 1.75 rad) per grounded frame,
				// not scaled by deltaTime; the result is renormalized to length speed, so diagonal
				// input is no faster.
				moveDirection = Vector3.RotateTowards(moveDirection, tempTarget, rotateSpeed * Mathf.Deg2Rad, 1000);
				moveDirection = moveDirection.normalized;
				moveDirection *= speed;
				if (Input.GetButton("Jump"))
				{
					moveDirection.y = jumpSpeed;
				}
			}
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			characterController.Move(moveDirection * Time.deltaTime);
		}
		// Runs with no input, or when the camera looks straight down and the flattened forward is
		// zero; input then moves along this object's own axes.
		if (tempTarget == Vector3.zero)
		{
			if (characterController.isGrounded)
			{
				moveDirection = new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical"));
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				if (Input.GetButton("Jump"))
				{
					moveDirection.y = jumpSpeed;
				}
			}
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			characterController.Move(moveDirection * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}

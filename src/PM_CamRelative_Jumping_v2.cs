/*
 * Runs the same grounded steer, jump and gravity loop, but tempTarget, forward and right are
 * public fields this class never writes. While tempTarget is nonzero, the grounded direction turns
 * toward it. While it is zero, smoothed Horizontal/Vertical input moves along this object's own
 * axes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class PM_CamRelative_Jumping_v2 : MonoBehaviour
{
	public float speed = 4.5f;

	public float jumpSpeed = 6f;

	public float gravity = 15f;

	public int rotateSpeed = 100;

	public Vector3 tempTarget;

	public Transform myCameraTransform;

	public Vector3 forward;

	public Vector3 right;

	private Vector3 moveDirection;

	public PM_CamRelative_Jumping_v2()
	{
		moveDirection = Vector3.zero;
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		if (tempTarget != Vector3.zero)
		{
			if (characterController.isGrounded)
			{
				// Turns at most rotateSpeed degrees per grounded frame, then renormalizes to
				// length speed, so tempTarget's length never changes speed.
				moveDirection = Vector3.RotateTowards(moveDirection, tempTarget, rotateSpeed * Mathf.Deg2Rad, 1000);
				moveDirection = moveDirection.normalized;
				moveDirection *= speed;
				if (Input.GetButton("Jump"))
				{
					moveDirection.y = jumpSpeed;
				}
			}
			// Grounded frames rebuild moveDirection, so gravity builds up only while airborne.
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			characterController.Move(moveDirection * Time.deltaTime);
		}
		if (tempTarget == Vector3.zero)
		{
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
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			characterController.Move(moveDirection * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Drives a CharacterController along its own facing toward myTarget every frame, turning to face
 * the target only once per myLookTimer seconds, and records whether each move touched ground.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveTowardsObject : MonoBehaviour
{
	public float speed = 2f;

	public float gravity = 20f;

	public GameObject myTarget;

	private Vector3 moveDirection;

	private bool grounded;

	public bool groundedcheck;

	public float myLookTimer;

	public float myTimer;

	public MoveTowardsObject()
	{
		moveDirection = Vector3.zero;
		myLookTimer = 1;
	}

	public virtual void Update()
	{
		myTimer = myTimer + Time.deltaTime;
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		if (myTarget != null)
		{
			// Turns only when myTimer reaches myLookTimer (1 s by default), then resets the timer;
			// between turns it keeps moving along the old facing, so a moving target is followed
			// in steps.
			if (!(myTimer < myLookTimer))
			{
				base.transform.LookAt(myTarget.transform);
				myTimer = 0;
			}
			moveDirection = new Vector3(0, 0, 1);
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			// moveDirection is rebuilt each frame, so the downward pull stays a constant
			// gravity*deltaTime and never builds up.
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			CollisionFlags collisionFlags = characterController.Move(moveDirection * Time.deltaTime);
			grounded = (collisionFlags & CollisionFlags.CollidedBelow) != CollisionFlags.None;
			groundedcheck = grounded;
		}
	}

	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;

[Serializable]
public class MoveTowardsPlayer : MonoBehaviour
{
	public float speed = 2f;

	public float gravity = 20f;

	public int myJumpSwitch;

	public float jumpStrength = 6f;

	public int myConstantJump;

	private Vector3 moveDirection;

	private bool grounded;

	public bool groundedcheck;

	public MoveTowardsPlayer()
	{
		moveDirection = Vector3.zero;
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject player = GameObject.FindWithTag("Player");
		if (player != null)
		{
			base.transform.LookAt(player.transform);
			// Steers and jumps only while the previous Move landed on something below. In the air
			// the last velocity carries on and gravity builds.
			if (grounded)
			{
				moveDirection = new Vector3(0, 0, 1);
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				// Jumps only if both hold: myJumpSwitch is 1, and either the player is higher or
				// myConstantJump is 1.
				if (myJumpSwitch == 1 && ((player.transform.position.y > base.gameObject.transform.position.y) || (myConstantJump == 1)))
				{
					moveDirection.y = jumpStrength;
				}
			}
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			CollisionFlags collisionFlags = characterController.Move(moveDirection * Time.deltaTime);
			// Read after Move, so the next frame's steering and jump test use this frame's landing.
			// grounded starts false, so on the first frame it only falls.
			grounded = (collisionFlags & CollisionFlags.CollidedBelow) != CollisionFlags.None;
			groundedcheck = grounded;
		}
	}

	public virtual void Main()
	{
	}
}

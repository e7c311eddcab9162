using System;
using UnityEngine;

[Serializable]
public class MoveTowardsPlayer_Jumping : MonoBehaviour
{
	/// <summary>
	/// Negative by default, which moves opposite the facing set by LookAt.
	/// </summary>
	public float speed = -2f;

	public float gravity = 20f;

	public float jumpStrength = 6f;

	public int myConstantJump;

	private Vector3 moveDirection;

	public MoveTowardsPlayer_Jumping()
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
			// Steers and jumps only on the ground. In the air the last velocity carries on and
			// gravity builds.
			if (characterController.isGrounded)
			{
				moveDirection = new Vector3(0, 0, 1);
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				// Jumps when the player is higher, or on every grounded frame when
				// myConstantJump is 1.
				if ((player.transform.position.y > base.transform.position.y) || (myConstantJump == 1))
				{
					moveDirection.y = jumpStrength;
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

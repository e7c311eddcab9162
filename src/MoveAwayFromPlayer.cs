using System;
using UnityEngine;

[Serializable]
public class MoveAwayFromPlayer : MonoBehaviour
{
	public float speed = -2f;

	public float gravity = 20f;

	private Vector3 moveDirection;

	public MoveAwayFromPlayer()
	{
		moveDirection = Vector3.zero;
	}

	/// <summary>
	/// Turns to face the player each frame, then on the ground moves along that facing scaled by
	/// speed; in the air the last velocity carries on and gravity builds. With the default
	/// negative speed it moves opposite the facing. It does nothing while no object is tagged
	/// Player.
	/// </summary>
	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject player = GameObject.FindWithTag("Player");
		if (player != null)
		{
			base.transform.LookAt(player.transform);
			if (characterController.isGrounded)
			{
				moveDirection = new Vector3(0, 0, 1);
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
			moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
			characterController.Move(moveDirection * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}

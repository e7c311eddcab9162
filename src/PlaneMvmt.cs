/*
 * Moves the CharacterController forward along its own facing at a constant speed every frame, with
 * no gravity or input, so any steering comes from whatever rotates the transform; at 60 fps, speed
 * 25 is about 0.42 units per frame.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class PlaneMvmt : MonoBehaviour
{
	public float speed = 25f;

	private Vector3 moveDirection;

	public PlaneMvmt()
	{
		moveDirection = Vector3.zero;
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		moveDirection = new Vector3(0, 0, 1);
		moveDirection = base.transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		characterController.Move(moveDirection * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}

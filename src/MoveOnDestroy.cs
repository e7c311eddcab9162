/*
 * Once myObjectCheck is destroyed or unset, moves myObjectMove to myNewPos's position just once,
 * because mySwitch then becomes 1.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveOnDestroy : MonoBehaviour
{
	public GameObject myObjectCheck;

	public GameObject myObjectMove;

	public GameObject myNewPos;

	public int mySwitch;

	public virtual void Update()
	{
		if (myObjectCheck == null && mySwitch == 0)
		{
			myObjectMove.transform.position = myNewPos.transform.position;
			mySwitch = 1;
		}
	}

	public virtual void Main()
	{
	}
}

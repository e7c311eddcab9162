/*
 * Parents a Player-tagged object to myParentPlatform while it is inside this trigger, so it moves
 * with the platform, and unparents it to the scene root on exit.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingPlatform : MonoBehaviour
{
	public GameObject myParentPlatform;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			other.gameObject.transform.parent = myParentPlatform.transform;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			other.gameObject.transform.parent = null;
		}
	}

	public virtual void Main()
	{
	}
}

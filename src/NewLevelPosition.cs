/*
 * On scene start, moves the Player-tagged object to one of nine spawn points, chosen by the string
 * in MasterVar.gPrevLevel. It compares that string with myPrevLevel1 through myPrevLevel9 in
 * order, and the first match wins, so if two slots hold the same string only the lower-numbered
 * one is used. When nothing matches, or gPrevLevel is null, the player keeps the position the
 * scene gave it.
 */
using System;
using UnityEngine;

[Serializable]
public class NewLevelPosition : MonoBehaviour
{
	public string myPrevLevel1;

	public Transform myNewPos1;

	public string myPrevLevel2;

	public Transform myNewPos2;

	public string myPrevLevel3;

	public Transform myNewPos3;

	public string myPrevLevel4;

	public Transform myNewPos4;

	public string myPrevLevel5;

	public Transform myNewPos5;

	public string myPrevLevel6;

	public Transform myNewPos6;

	public string myPrevLevel7;

	public Transform myNewPos7;

	public string myPrevLevel8;

	public Transform myNewPos8;

	public string myPrevLevel9;

	public Transform myNewPos9;

	public virtual void Start()
	{
		// Looked up only once; any match writes to this object's transform, so a tagged player
		// must exist.
		GameObject player = GameObject.FindWithTag("Player");
		if ((MasterVar.gPrevLevel != null))
		{
			if ((MasterVar.gPrevLevel == myPrevLevel1))
			{
				player.transform.position = myNewPos1.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel2))
			{
				player.transform.position = myNewPos2.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel3))
			{
				player.transform.position = myNewPos3.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel4))
			{
				player.transform.position = myNewPos4.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel5))
			{
				player.transform.position = myNewPos5.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel6))
			{
				player.transform.position = myNewPos6.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel7))
			{
				player.transform.position = myNewPos7.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel8))
			{
				player.transform.position = myNewPos8.position;
			}
			else if ((MasterVar.gPrevLevel == myPrevLevel9))
			{
				player.transform.position = myNewPos9.position;
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Reacts to trigger entries by checking for the Player tag.
 */
using UnityEngine;

[System.Serializable]
public class xScreenTransitionTest : MonoBehaviour
{
	public virtual void  OnTriggerEnter ( Collider other   ){
	if(other.gameObject.tag == "Player"){
	
	}
	}
}

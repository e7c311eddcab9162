/*
 * Moves the boss's thrown sickle. It flies forward at mySpeed, and its first collision of any kind
 * switches it to homing back on myBigdug, destroying any Destructible object it hits. Reaching
 * myBigdug puts the boss script into cooldown, stops wandering, resumes the chase, restores the
 * walk texture and removes the sickle. If myBigdug no longer exists, the sickle destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xBigdugScript_Sickle : MonoBehaviour {
	public GameObject myBigdug = null;
	public GameObject myBigdugCollider = null;
	public int myReturnSwitch = 0;
	public float mySpeed = 4f;
	
	public void Update () {
		// Translate works in local space by default, so the sickle follows whatever heading LookAt
		// last gave it.
		transform.Translate(Vector3.forward * Time.deltaTime * mySpeed);
		if(myReturnSwitch==1 && myBigdug!=null) {
		transform.LookAt(myBigdug.transform);
		}
		if(myBigdug==null) {
		Destroy(gameObject);
		}
	}
	
	public void OnCollisionEnter (Collision collision) {
		myReturnSwitch = 1;
		if(collision.gameObject.tag=="Destructible") {
		Destroy(collision.gameObject);
		}
		if(collision.gameObject==myBigdug) {
		xBigdugScript myBigdugScript = (xBigdugScript)myBigdugCollider.GetComponent(typeof(xBigdugScript));
		myBigdugScript.myAttackSwitch = 2;
		myBigdugScript.myWander.enabled = false;
		myBigdugScript.myMoveTowardsPlayer.enabled= true;
		myBigdugScript.myMeshRenderer.material.mainTexture = myBigdugScript.myBigdugWalkGFX;
		Destroy(gameObject);
		}
	}
	
	public void Main () {
	}
}

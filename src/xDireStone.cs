/*
 * Drives a stone trap through myStoneMoveSwitch: 0 means idle, 1 means lifting and 2 means
 * slamming. When the Player is in the trigger while the trap is idle, it makes the stone physical,
 * plays the whoosh and starts the attack animation. StoneMove then carries the stone in about one
 * second from this trigger's position to 2 units above the player and sets state 2. Update then
 * plays the crush once and drives the stone down at 20 units per second for 1.5 seconds before
 * resetting to 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
public partial class xDireStone : MonoBehaviour {
	public GameObject myPlayer = null;
	public int myStoneMoveSwitch = 0;
	public GameObject myStone = null;
	public MeshRenderer myStoneMesh = null;
	public Texture2D myStoneAttackAnim = null;
	public AnimatedTextureUV myStoneAnimation = null;
	public Rigidbody myStonePhysics = null;
	public float myAttackTimer = 0;
	public AudioSource myCrushSound = null;
	public AudioClip myWhooshSound = null;
	public int mySoundSwitch = 0;
	private Vector3 moveDirection = Vector3.zero;
	
	public void OnTriggerStay (Collider other) {
		if(other.gameObject.tag=="Player" && myStoneMoveSwitch==0) {
			myStonePhysics.isKinematic = false;
			myCrushSound.PlayOneShot(myWhooshSound);
			myStoneMesh.renderer.material.mainTexture = myStoneAttackAnim;
			myStoneAnimation.enabled = true;
			myPlayer = other.gameObject;
			// StartCoroutine runs StoneMove up to its first yield straight away, so the switch is
			// already 1 before the next OnTriggerStay and no second coroutine starts.
			StartCoroutine(StoneMove());
		}
	}
	
	public void Update () {
		if (myStoneMoveSwitch==2) {
			if(mySoundSwitch==0) {
			myCrushSound.Play();
			mySoundSwitch = 1;
			}
			CharacterController MyController = (CharacterController)myStone.GetComponent(typeof(CharacterController));
			moveDirection = new Vector3(0, -20, 0);
			MyController.Move(moveDirection * Time.deltaTime);
			myAttackTimer += Time.deltaTime;
			// Up to 1.5 seconds at 20 units per second is at most 30 units of drop, and the
			// CharacterController stops earlier if it collides.
			if (myAttackTimer>=1.5f) {
				myAttackTimer = 0;
				myStoneMoveSwitch = 0;
				mySoundSwitch = 0;
			}
		}
	}
	
	public IEnumerator StoneMove () {
		Vector3 myStartPos = Vector3.zero;Vector3 myTargetPos = Vector3.zero;
		if(myPlayer!=null) {
			if(myStoneMoveSwitch==0) {
				// The lift starts from this trigger's position, not the stone's current one.
				myStartPos = transform.position;
				myTargetPos = myPlayer.transform.position + new Vector3(0,2,0);
				myStoneMoveSwitch = 1;
			}
			if (myStoneMoveSwitch==1) {
				float i= 0.0f;
				float time = 1.0f;
				float rate= 1.0f/time;
				// With time 1, rate is 1, so i reaches 1 after about one second of frames. The
				// last step can overshoot 1, and Lerp clamps it.
				while (i < 1f) {
					i += Time.deltaTime * rate;
					myStone.transform.position = Vector3.Lerp(myStartPos, myTargetPos, i);
					yield return null;
				}
				if (i>=1) {
					i= 0.0f;
					myStoneMoveSwitch = 2;
				}
			}
		}
	}
	
	public void Main () {
	}
}

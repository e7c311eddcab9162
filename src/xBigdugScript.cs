/*
 * Runs the boss attack cycle through myAttackSwitch: 0 means ready, 1 means a sickle is out, and 2
 * means cooling down. While the Player stays in the trigger and the boss is ready and not hurt, it
 * switches to the attack texture and stops chasing to wander. It then throws a sickle aimed at a
 * marker spawned where the player stands. The returning sickle sets the switch to 2, and Update
 * counts myAttackLimit seconds before allowing another throw.
 */
using System;
using UnityEngine;

[Serializable]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

public partial class xBigdugScript : MonoBehaviour {
	public MoveTowardsPlayer myMoveTowardsPlayer = null;
	public GameObject mySickle = null;
	public GameObject myBigdug = null;
	public GameObject myPlayer = null;
	public GameObject myTargetObj = null;
	public Transform myInstantiatePoint = null;
	public int myHurtSwitch = 0;
	public float myHurtTimer = 0;
	public float myHurtLimit = 0.4f;
	public int myAttackSwitch = 0;
	public float myAttackTimer = 0;
	public float myAttackLimit = 0.8f;
	public xBigdugScript_Sickle mySickleScript = null;
	public MeshRenderer myMeshRenderer = null;
	public Texture2D myBigdugWalkGFX = null;
	public Texture2D myBigdugAttackGFX = null;
	public Texture2D myBigdugHurtGFX = null;
	public Wander myWander = null;
	public AudioSource mySFX = null;
	
	public void Start () {
		// If no object is tagged Player, this stays null.
		myPlayer = GameObject.FindWithTag("Player");
	}
	
	public void Update () {
		// Only the cooldown state is timed here; leaving state 1 depends entirely on the sickle
		// reaching the boss.
		if(myAttackSwitch==2) {
		myAttackTimer += Time.deltaTime;
		if(myAttackTimer>=myAttackLimit) {
		myAttackTimer = 0;
		myAttackSwitch = 0;
		}
		}
	}
	
	public void OnTriggerStay (Collider other) {
		if(other.gameObject.tag=="Player" && myHurtSwitch==0 && myAttackSwitch==0) {
		myAttackSwitch = 1;
		myMeshRenderer.material.mainTexture = myBigdugAttackGFX;
		myMoveTowardsPlayer.enabled = false;
		myWander.enabled = true;
		// The marker fixes the aim at the player's position at the moment of the throw, so the
		// sickle does not track the player afterward.
		GameObject AttackTarget = (GameObject)Instantiate(myTargetObj, other.gameObject.transform.position, Quaternion.identity);
		GameObject MyAttack = (GameObject)Instantiate(mySickle, myInstantiatePoint.position, Quaternion.identity);
		MyAttack.transform.LookAt(AttackTarget.transform);
		mySickleScript = (xBigdugScript_Sickle)MyAttack.GetComponent(typeof(xBigdugScript_Sickle));
		mySickleScript.myBigdug = myBigdug;
		// The sickle uses this object to find xBigdugScript when it returns, and uses myBigdug as
		// the object it must collide with.
		mySickleScript.myBigdugCollider = gameObject;
		}
	}
	
	public void Main () {
	}
}

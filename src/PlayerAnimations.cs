/*
 * Sets the player's mesh texture, animation rate, sounds and cursor each frame from input and the
 * CharacterController state. Update has three modes: normal, attack (0.4 s of myPlayerAttack after
 * an Attack press) and hurt (0.8 s of myPlayerHurt while myHurtSwitch is 1, which this class never
 * sets to 1). Draw toggles a drawn state that halves myPlayerMovement.speed, shows the attack
 * cursor and allows attacking; sheathing doubles the speed back.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerAnimations : MonoBehaviour
{
	public AnimatedTextureUV myAnimateScript;

	public Texture2D myPlayerStand;

	public Texture2D myPlayerJump;

	public Texture2D myPlayerAttack;

	public Texture2D myPlayerDraw;

	public Texture2D myPlayerHurt;

	public MeshRenderer myCharacterMesh;

	public float myGroundedCounter;

	public MeshRenderer myShadow;

	public int myAttackSwitch;

	public float myAttackCounter;

	public Transform myAttackPoint;

	public GameObject myAttack;

	public AudioSource mySFXAudio;

	public AudioClip mySFXJump;

	public AudioClip mySFXAttack;

	public AudioClip mySFXDraw;

	public AudioClip mySFXSheathe;

	public CustomMouse myCustomMouse;

	public Texture2D myRegMouse;

	public Texture2D myAttackMouse;

	public Texture2D myCameraMouse;

	public PM_CamRelative_Jumping myPlayerMovement;

	public int myDrawSwitch;

	public float myDrawTimer;

	public int myHurtSwitch;

	public float myHurtCounter;

	public virtual void Start()
	{
		// Update uses mySFXAudio without this null check.
		if (mySFXAudio != null)
		{
			mySFXAudio.volume = 0.7f;
		}
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		if ((myAttackSwitch == 0) && (myHurtSwitch == 0))
		{
			// With no raw input, framesPerSecond 0 freezes the walk animation; any axis input
			// plays it at 5.
			if ((Input.GetAxisRaw("Horizontal") == 0 && Input.GetAxisRaw("Vertical") == 0))
			{
				myAnimateScript.framesPerSecond = 0;
			}
			else if ((Input.GetAxisRaw("Horizontal") != 0 || Input.GetAxisRaw("Vertical") != 0))
			{
				myAnimateScript.framesPerSecond = 5;
			}
			if ((Input.GetButtonDown("CamLook")) && myDrawSwitch == 0)
			{
				myCustomMouse.cursorImage = myCameraMouse;
			}
			if (Input.GetButtonUp("CamLook"))
			{
				if ((myDrawSwitch == 1))
				{
					myCustomMouse.cursorImage = myAttackMouse;
				}
				if ((myDrawSwitch == 0))
				{
					myCustomMouse.cursorImage = myRegMouse;
				}
			}
			// myGroundedCounter is 0 on grounded frames and counts airborne seconds otherwise; the
			// jump test needs it at exactly 0.
			if (characterController.isGrounded)
			{
				myGroundedCounter = 0;
				if ((myDrawSwitch == 0))
				{
					myCharacterMesh.material.mainTexture = myPlayerStand;
				}
				if ((myDrawSwitch == 1))
				{
					myCharacterMesh.material.mainTexture = myPlayerDraw;
				}
			}
			// In the air the shadow is hidden until airborne time reaches 0.2 s, then shown;
			// grounded frames leave it unchanged.
			if (!characterController.isGrounded)
			{
				myGroundedCounter = myGroundedCounter + Time.deltaTime;
				myShadow.enabled = false;
			}
			// Runs after the grounded texture is set, so the jump texture wins that frame;
			// GetButton fires on each grounded frame while Jump is held, and adding 0.2 meets the
			// shadow check below at once.
			if ((Input.GetButton("Jump")) && (myGroundedCounter == 0))
			{
				myCharacterMesh.material.mainTexture = myPlayerJump;
				mySFXAudio.PlayOneShot(mySFXJump);
				myGroundedCounter = myGroundedCounter + 0.2f;
			}
			if (!(myGroundedCounter < 0.2f))
			{
				myShadow.enabled = true;
			}
			if ((Input.GetButtonDown("Attack")) && myDrawSwitch == 1)
			{
				myAttackSwitch = 1;
				mySFXAudio.PlayOneShot(mySFXAttack);
				Instantiate(myAttack, myAttackPoint.position, myAttackPoint.gameObject.transform.rotation);
			}
			// The first check resets myDrawTimer to 0, so the second check's 0.1 s test fails in
			// the same frame and one press cannot draw and sheathe; speed 3 becomes 1.5 drawn, 3
			// sheathed.
			if ((Input.GetButtonDown("Draw")) && (myDrawSwitch == 0) && !(myDrawTimer <= 0.1f))
			{
				myDrawSwitch = 1;
				myPlayerMovement.speed = myPlayerMovement.speed / 2;
				mySFXAudio.PlayOneShot(mySFXDraw);
				myCustomMouse.cursorImage = myAttackMouse;
				myDrawTimer = 0;
			}
			if ((Input.GetButtonDown("Draw")) && (myDrawSwitch == 1) && !(myDrawTimer <= 0.1f))
			{
				myDrawSwitch = 0;
				myPlayerMovement.speed = myPlayerMovement.speed * 2;
				myCustomMouse.cursorImage = myRegMouse;
				myDrawTimer = 0;
				mySFXAudio.PlayOneShot(mySFXSheathe);
			}
		}
		// An attack started above also runs here in the same frame; at 0.4 s it returns to normal
		// mode.
		if ((myAttackSwitch == 1))
		{
			myAnimateScript.framesPerSecond = 5;
			myAttackCounter = myAttackCounter + Time.deltaTime;
			myCharacterMesh.material.mainTexture = myPlayerAttack;
			if (!(myAttackCounter < 0.4f))
			{
				myAttackSwitch = 0;
				myAttackCounter = 0;
			}
		}
		// Hurt mode waits while an attack plays, so its counter pauses, and it still takes Attack
		// and Draw during its 0.8 s.
		if (((myHurtSwitch == 1) && (myAttackSwitch == 0)))
		{
			myAnimateScript.framesPerSecond = 5;
			myHurtCounter = myHurtCounter + Time.deltaTime;
			myCharacterMesh.material.mainTexture = myPlayerHurt;
			if (!(myHurtCounter < 0.8f))
			{
				myHurtSwitch = 0;
				myHurtCounter = 0;
			}
			if ((Input.GetButtonDown("Attack")) && myDrawSwitch == 1)
			{
				myAttackSwitch = 1;
				mySFXAudio.PlayOneShot(mySFXAttack);
				Instantiate(myAttack, myAttackPoint.position, myAttackPoint.transform.rotation);
			}
			if ((Input.GetButtonDown("Draw")) && (myDrawSwitch == 0) && !(myDrawTimer <= 0.1f))
			{
				myDrawSwitch = 1;
				myPlayerMovement.speed = myPlayerMovement.speed / 2;
				mySFXAudio.PlayOneShot(mySFXDraw);
				myCustomMouse.cursorImage = myAttackMouse;
				myDrawTimer = 0;
			}
			if ((Input.GetButtonDown("Draw")) && (myDrawSwitch == 1) && !(myDrawTimer <= 0.1f))
			{
				myDrawSwitch = 0;
				myPlayerMovement.speed = myPlayerMovement.speed * 2;
				myCustomMouse.cursorImage = myRegMouse;
				myDrawTimer = 0;
				mySFXAudio.PlayOneShot(mySFXSheathe);
			}
		}
		// Advances in every mode, so the 0.1 s gap between toggles keeps counting during attack
		// and hurt.
		myDrawTimer = myDrawTimer + Time.deltaTime;
	}

	public virtual void Main()
	{
	}
}

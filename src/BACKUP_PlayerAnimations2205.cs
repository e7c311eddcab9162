/*
 * Drives the player's sprite state each frame: it picks the stand, draw, jump, attack or hurt
 * texture, runs or freezes the UV animation according to movement input, and handles jump, attack
 * and draw/sheathe input with sounds. Attack and hurt are timed states held in switch and counter
 * pairs, and while either is set the normal branch is skipped. Drawing halves
 * PM_CamRelative_Jumping.speed and swaps the cursor, and sheathing doubles the speed back, so the
 * two must stay paired. myDrawTimer enforces more than 0.1 seconds between draw toggles.
 */
using System;
using UnityEngine;
[Serializable]
public class BACKUP_PlayerAnimations2205 : MonoBehaviour {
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
	public PM_CamRelative_Jumping myPlayerMovement;
	public int myDrawSwitch;
	public float myDrawTimer;
	public int myHurtSwitch;
	public float myHurtCounter;
	public virtual void Update() {
		var characterController = (CharacterController) this.GetComponent(typeof(CharacterController));
		if (this.myAttackSwitch == 0 && this.myHurtSwitch == 0) {
			// A framesPerSecond of 0 makes AnimatedTextureUV compute frame 0 every time, so the
			// sprite holds its first tile while the player is idle.
			if (Input.GetAxisRaw("Horizontal") == 0 && Input.GetAxisRaw("Vertical") == 0) {
				this.myAnimateScript.framesPerSecond = 0;
			} else if (Input.GetAxisRaw("Horizontal") != 0 || Input.GetAxisRaw("Vertical") != 0) {
				this.myAnimateScript.framesPerSecond = 5;
			}
			if (characterController.isGrounded) {
				this.myGroundedCounter = 0;
				if (this.myDrawSwitch == 0) {
					this.myCharacterMesh.material.mainTexture = this.myPlayerStand;
				}
				if (this.myDrawSwitch == 1) {
					this.myCharacterMesh.material.mainTexture = this.myPlayerDraw;
				}
			}
			if (!characterController.isGrounded) {
				this.myGroundedCounter += Time.deltaTime;
				this.myShadow.enabled = false;
			}
			// The counter is exactly zero only on a frame the controller is grounded. Adding 0.2
			// pushes it straight to the jump-texture threshold just below.
			if (Input.GetButton("Jump") && this.myGroundedCounter == 0) {
				this.mySFXAudio.PlayOneShot(this.mySFXJump);
				this.myGroundedCounter += 0.2f;
			}
			if (!(this.myGroundedCounter < 0.2f)) {
				this.myCharacterMesh.material.mainTexture = this.myPlayerJump;
				this.myShadow.enabled = true;
			}
			// Because this uses GetButton, holding Attack starts a new attack, and spawns a new
			// myAttack, as soon as each 0.4 second attack ends.
			if (Input.GetButton("Attack") && this.myDrawSwitch == 1) {
				this.myAttackSwitch = 1;
				this.mySFXAudio.PlayOneShot(this.mySFXAttack);
				Instantiate(this.myAttack, this.myAttackPoint.position, this.myAttackPoint.transform.rotation);
			}
			if (Input.GetButtonDown("Draw") && this.myDrawSwitch == 0 && !(this.myDrawTimer <= 0.1f)) {
				this.myDrawSwitch = 1;
				// The halving here and the doubling on sheathe must match; an unpaired toggle
				// would leave the speed permanently scaled.
				this.myPlayerMovement.speed = this.myPlayerMovement.speed / 2;
				this.mySFXAudio.PlayOneShot(this.mySFXDraw);
				this.myCustomMouse.cursorImage = this.myAttackMouse;
				// Zeroing the timer stops the sheathe check just below from undoing this draw in
				// the same frame.
				this.myDrawTimer = 0;
			}
			if (Input.GetButtonDown("Draw") && this.myDrawSwitch == 1 && !(this.myDrawTimer <= 0.1f)) {
				this.myDrawSwitch = 0;
				this.myPlayerMovement.speed = this.myPlayerMovement.speed * 2;
				this.myCustomMouse.cursorImage = this.myRegMouse;
				this.myDrawTimer = 0;
				this.mySFXAudio.PlayOneShot(this.mySFXSheathe);
			}
		}
		// An attack lasts 0.4 seconds of game time and forces the attack texture with the
		// animation running. The hurt branch needs this switch to be 0, so an attack overrides
		// hurt.
		if (this.myAttackSwitch == 1) {
			this.myAnimateScript.framesPerSecond = 5;
			this.myAttackCounter += Time.deltaTime;
			this.myCharacterMesh.material.mainTexture = this.myPlayerAttack;
			if (!(this.myAttackCounter < 0.4f)) {
				this.myAttackSwitch = 0;
				this.myAttackCounter = 0;
			}
		}
		// Hurt lasts 0.8 seconds. Unlike the normal branch, it still accepts attack and
		// draw/sheathe input but ignores movement and jump.
		if (this.myHurtSwitch == 1 && this.myAttackSwitch == 0) {
			this.myAnimateScript.framesPerSecond = 5;
			this.myHurtCounter += Time.deltaTime;
			this.myCharacterMesh.material.mainTexture = this.myPlayerHurt;
			if (!(this.myHurtCounter < 0.8f)) {
				this.myHurtSwitch = 0;
				this.myHurtCounter = 0;
			}
			if (Input.GetButton("Attack") && this.myDrawSwitch == 1) {
				this.myAttackSwitch = 1;
				this.mySFXAudio.PlayOneShot(this.mySFXAttack);
				Instantiate(this.myAttack, this.myAttackPoint.position, this.myAttackPoint.transform.rotation);
			}
			if (Input.GetButtonDown("Draw") && this.myDrawSwitch == 0 && !(this.myDrawTimer <= 0.1f)) {
				this.myDrawSwitch = 1;
				this.myPlayerMovement.speed = this.myPlayerMovement.speed / 2;
				this.mySFXAudio.PlayOneShot(this.mySFXDraw);
				this.myCustomMouse.cursorImage = this.myAttackMouse;
				this.myDrawTimer = 0;
			}
			if (Input.GetButtonDown("Draw") && this.myDrawSwitch == 1 && !(this.myDrawTimer <= 0.1f)) {
				this.myDrawSwitch = 0;
				this.myPlayerMovement.speed = this.myPlayerMovement.speed * 2;
				this.myCustomMouse.cursorImage = this.myRegMouse;
				this.myDrawTimer = 0;
				this.mySFXAudio.PlayOneShot(this.mySFXSheathe);
			}
		}
		// The timer advances in every state, so the draw cooldown keeps counting during attack and
		// hurt.
		this.myDrawTimer += Time.deltaTime;
	}
}

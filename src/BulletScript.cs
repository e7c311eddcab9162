/*
 * Moves a projectile along its own forward axis at mySpeed units per second. It translates the
 * transform when myCharCollider is 0, or moves through its CharacterController otherwise. On a
 * collision it spawns myBulletSpawn, if set, two units above its position, then destroys itself.
 */
using System;
using UnityEngine;
[Serializable]
public class BulletScript : MonoBehaviour {
	public float mySpeed = 4f;
	public int myCharCollider;
	public GameObject myBulletSpawn;
	private Vector3 moveDirection = Vector3.zero;
	public virtual void Update() {
		if (this.myCharCollider == 0) {
			this.transform.Translate(Vector3.forward * Time.deltaTime * this.mySpeed);
		} else {
			var characterController = (CharacterController) this.GetComponent(typeof(CharacterController));
			this.moveDirection = new Vector3(0, 0, 1);
			this.moveDirection = this.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.mySpeed;
			characterController.Move(this.moveDirection * Time.deltaTime);
		}
	}
	public virtual void OnCollisionEnter(Collision coll) {
		if (this.myBulletSpawn != null) {
			Instantiate(this.myBulletSpawn, new Vector3(this.transform.position.x, (this.transform.position.y + 2), this.transform.position.z), Quaternion.identity);
		}
		Destroy(this.gameObject);
	}
}

using System;
using UnityEngine;
/// <summary>
/// The Bigdug's walk while its sickle is out: Wander_NoGrav's walk with gravity added.
/// </summary>
[Serializable]
public class Wander : Wander_NoGrav {
	public float gravity = 20f;
	public new void Update() {
		base.Update();
		var characterController = (CharacterController) this.GetComponent(typeof(CharacterController));
		characterController.Move(Vector3.down * this.gravity * Time.deltaTime);
	}
}

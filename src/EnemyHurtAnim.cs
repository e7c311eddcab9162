using System;
using UnityEngine;
[Serializable]
public class EnemyHurtAnim : MonoBehaviour {
	public int myHurtSwitch;
	public float myHurtCounter;
	public float myHurtTime = 0.8f;
	public MeshRenderer myEnemyMesh;
	public Texture2D myEnemyHurt;
	private Texture myEnemyTexture;
	/// <summary>
	/// Set to 1 by AttackBoxScript: the hurt texture shows for myHurtTime seconds, as the player's
	/// hurt state does, then the texture from before comes back.
	/// </summary>
	public virtual void Update() {
		if (this.myHurtSwitch == 1) {
			if (this.myEnemyMesh.material.mainTexture != this.myEnemyHurt) {
				this.myEnemyTexture = this.myEnemyMesh.material.mainTexture;
				this.myEnemyMesh.material.mainTexture = this.myEnemyHurt;
			}
			this.myHurtCounter += Time.deltaTime;
			if (!(this.myHurtCounter < this.myHurtTime)) {
				this.myEnemyMesh.material.mainTexture = this.myEnemyTexture;
				this.myHurtSwitch = 0;
				this.myHurtCounter = 0;
			}
		}
	}
}

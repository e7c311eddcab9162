using System;
using UnityEngine;
[Serializable]
public class EnemyHP : MonoBehaviour {
	public int myHP = 3;
	/// <summary>
	/// AttackBoxScript takes the damage off; an enemy whose HP runs out is removed.
	/// </summary>
	public virtual void Update() {
		if (this.myHP <= 0) {
			Destroy(this.gameObject);
		}
	}
}

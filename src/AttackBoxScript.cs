/*
 * Trigger volume for an attack: it destroys Destructible-tagged objects it touches. On an Enemy,
 * it subtracts MasterVar.gRadigetAttack from EnemyHP, sets EnemyHurtAnim's hurt switch and then
 * destroys itself.
 */
using System;
using UnityEngine;
[Serializable]
public class AttackBoxScript : MonoBehaviour {
	public GameObject myExplosion;
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Destructible") {
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "Enemy") {
			var enemyHP = (EnemyHP) other.gameObject.GetComponent(typeof(EnemyHP));
			var enemyHurtAnim = (EnemyHurtAnim) other.gameObject.GetComponent(typeof(EnemyHurtAnim));
			if (enemyHP != null) {
				enemyHP.myHP = enemyHP.myHP - MasterVar.gRadigetAttack;
			}
			if (enemyHurtAnim != null) {
				enemyHurtAnim.myHurtSwitch = 1;
			}
			// Only an enemy hit removes the attack box; hitting a destructible lets it carry on.
			Destroy(this.gameObject);
		}
	}
}

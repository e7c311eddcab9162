/*
 * Sets the proximity switch on the BlockSelect of any Block-tagged collider to 1 while it overlaps
 * this trigger, and back to 0 when it leaves.
 */
using System;
using UnityEngine;
[Serializable]
public class ActivitySphereTrigger : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Block") {
			var blockSelect = (BlockSelect) other.GetComponent(typeof(BlockSelect));
			blockSelect.myProximitySwitch = 1;
		}
	}
	public virtual void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Block") {
			var blockSelect = (BlockSelect) other.GetComponent(typeof(BlockSelect));
			blockSelect.myProximitySwitch = 0;
		}
	}
}

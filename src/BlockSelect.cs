/*
 * Shows myFlashMesh while myProximitySwitch is 1 and hides it at 0; any other value leaves the
 * mesh as it was.
 */
using System;
using UnityEngine;
[Serializable]
public class BlockSelect : MonoBehaviour {
	public int myProximitySwitch;
	public MeshRenderer myFlashMesh;
	public virtual void Update() {
		if (this.myProximitySwitch == 1) {
			this.myFlashMesh.enabled = true;
		} else if (this.myProximitySwitch == 0) {
			this.myFlashMesh.enabled = false;
		}
	}
}

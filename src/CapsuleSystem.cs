/*
 * Capsule vending point. While the player is inside the trigger, a left mouse press buys a capsule
 * if MasterVar.gRadigetMonies covers myCapsulePrice: it hides the player's GUI and the health HUD,
 * deducts the price and spawns myCapsule at the world origin. Once that capsule object is
 * destroyed, a 2 second cool-off must pass before the next purchase.
 */
using System;
using UnityEngine;
[Serializable]
public class CapsuleSystem : MonoBehaviour {
	public MeshRenderer myPrompt;
	public int myTriggerSwitch;
	public int myUsageSwitch;
	public float myCooloffTimer;
	public float myCapsulePrice = 1f;
	public GameObject myCapsule;
	public GUIOnMouseOver myPlayerGui;
	public GameObject capsule;
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			this.myPrompt.enabled = true;
			this.myTriggerSwitch = 1;
			this.myPlayerGui = (GUIOnMouseOver) other.gameObject.GetComponent(typeof(GUIOnMouseOver));
		}
	}
	public virtual void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			this.myPrompt.enabled = false;
			this.myTriggerSwitch = 0;
		}
	}
	public virtual void Update() {
		// Requiring capsule to be null keeps only one live capsule at a time. Money must be at
		// least the price, so with a price of 1 and exactly 1 in money, the purchase goes through
		// and leaves 0.
		if (this.myTriggerSwitch == 1 && Input.GetMouseButton(0) && this.myUsageSwitch == 0 && !(MasterVar.gRadigetMonies < this.myCapsulePrice) && this.capsule == null) {
			if (this.myPlayerGui != null) {
				this.myPlayerGui.mySwitch = 0;
			}
			this.capsule = (GameObject) Instantiate(this.myCapsule, new Vector3(0, 0, 0), Quaternion.identity);
			MasterVar.gHealthVisible = 0;
			this.myUsageSwitch = 1;
			MasterVar.gRadigetMonies -= this.myCapsulePrice;
		}
		if (this.myUsageSwitch == 1 && this.capsule == null) {
			this.myCooloffTimer += Time.deltaTime;
		}
		// The timer only advances while a purchase is in use and its capsule is gone, so when idle
		// it stays at zero.
		if (!(this.myCooloffTimer < 2)) {
			this.myCooloffTimer = 0;
			this.myUsageSwitch = 0;
		}
	}
}

/*
 * Walks the object through waypoints in order at speed units per second, facing each one. Reaching
 * a waypoint, by Vector3's equality tolerance, moves on to the next; after the last, mySwitch
 * drops to 0 and the object stops.
 */
using System;
using UnityEngine;
[Serializable]
public class SeekSteer : MonoBehaviour {
	public Transform[] waypoints;
	public float speed = 2f;
	public int myWaypoint;
	/// <summary>
	/// 1 walks, 0 stands; set to 0 after the last waypoint.
	/// </summary>
	public int mySwitch = 1;
	public virtual void Update() {
		if (this.mySwitch == 1 && this.myWaypoint < this.waypoints.Length) {
			var target = this.waypoints[this.myWaypoint].position;
			this.transform.LookAt(target);
			this.transform.position = Vector3.MoveTowards(this.transform.position, target, this.speed * Time.deltaTime);
			if (this.transform.position == target) {
				this.myWaypoint++;
				if (this.myWaypoint >= this.waypoints.Length) {
					this.mySwitch = 0;
				}
			}
		}
	}
}

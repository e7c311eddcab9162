/*
 * Keeps this whole GameObject alive across scene loads.
 */
using System;
using UnityEngine;
[Serializable]
public class CarryToNewScene : MonoBehaviour {
	public virtual void Awake() => DontDestroyOnLoad(this.transform.gameObject);
}

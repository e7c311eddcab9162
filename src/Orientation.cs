/*
 * Names the two layout axes, horizontal and vertical, as an enum.
 */
using UnityEngine;

[System.Serializable]
public enum Orientation
{
	Horizontal,
	Vertical
}

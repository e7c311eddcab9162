// Stand-in for PlayerPrefsX, the community helper that stores arrays in Unity's PlayerPrefs; no
// package serves it. Only the int-array pair that the save and load code calls.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX {
	/// <summary>Stores the whole array under key as one comma-separated PlayerPrefs string.</summary>
	public static bool SetIntArray(string key, int[] intArray) {
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	/// <summary>The array saved under key, as long as it was saved; empty when none was.</summary>
	public static int[] GetIntArray(string key) {
		var text = PlayerPrefs.GetString(key);
		return text.Length == 0 ? new int[0] : text.Split(',').Select(int.Parse).ToArray();
	}
}

// Replacement for the PlayerPrefsX script: int arrays kept in PlayerPrefs as comma-separated
// strings, so they survive a restart.
using System;
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetIntArray (string key, int[] intArray)
	{
		PlayerPrefs.SetString (key, string.Join (",", intArray));
	}

	// A missing key reads as an empty array.
	public static int[] GetIntArray (string key)
	{
		string stored = PlayerPrefs.GetString (key);
		return stored == "" ? new int[0] : Array.ConvertAll (stored.Split (','), int.Parse);
	}
}

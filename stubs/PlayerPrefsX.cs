// Stand-in for the PlayerPrefsX array-prefs helper: an int array kept in PlayerPrefs as
// comma-separated text.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	/// <summary>
	/// An array of defaultSize entries set to defaultValue when the key has none saved.
	/// </summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		string saved = PlayerPrefs.GetString(key);
		if (saved == "")
		{
			int[] values = new int[defaultSize];
			Array.Fill(values, defaultValue);
			return values;
		}
		return Array.ConvertAll(saved.Split(','), int.Parse);
	}

	public static bool SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", values));
		return true;
	}
}

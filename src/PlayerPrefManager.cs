/*
 * Keeps an int array in PlayerPrefs as one entry per element, keyed by a base name plus the index,
 * such as "bikesUnlocked0" and "bikesUnlocked1". Reading gives defaultValue for missing entries,
 * and writing a shorter array leaves the older, higher entries in place.
 */
using UnityEngine;

public class PlayerPrefManager
{
	public static int[] getIntArrayVal(string key, int defaultValue, int length)
	{
		int[] values = new int[length];
		for (int i = 0; i < length; i++)
		{
			values[i] = PlayerPrefs.GetInt(key + i, defaultValue);
		}
		return values;
	}

	public static void setIntArrayVal(string key, int[] values)
	{
		for (int i = 0; i < values.Length; i++)
		{
			PlayerPrefs.SetInt(key + i, values[i]);
		}
	}

	public static string bikesUnlocked = "bikesUnlocked";

	public static string shirtsUnlocked = "shirtsUnlocked";

	public static string helmetsUnlocked = "helmetsUnlocked";

	public static string pantsUnlocked = "pantsUnlocked";

	public static string totalPacksUnlocked = "totalPacksUnlocked";
}

using UnityEngine;

/// <summary>
/// The player's coins, kept in PlayerPrefs under "totalCoins" so that they last between runs.
/// </summary>
public class StoreManager
{
	public static int GetCoins()
	{
		return PlayerPrefs.GetInt("totalCoins");
	}

	public static void DeductCoins(int amount)
	{
		PlayerPrefs.SetInt("totalCoins", StoreManager.GetCoins() - amount);
	}

	public static int totalCoins
	{
		get
		{
			return StoreManager.GetCoins();
		}
	}
}

using UnityEngine;

public class LevelParser : MonoBehaviour
{
	private void Awake()
	{
		LevelParser.mee = this;
	}

	/// <summary>
	/// Makes the level the one the game scene plays; a downloaded one is added to the played names
	/// that the level lists tick.
	/// </summary>
	public void getLevelDataAt(string levelname, bool isCreated)
	{
		LevelParser.levelToPlay = levelname;
		if (!isCreated)
		{
			PlayerPrefs.SetString("iplayedtheselevels", PlayerPrefs.GetString("iplayedtheselevels", string.Empty) + levelname + ",");
		}
		loading.LoadTheLevel("InGameNew");
	}

	public static LevelParser mee;

	public static string levelToPlay = string.Empty;
}

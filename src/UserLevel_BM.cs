using System;
using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
	public void TimeMsg(LVO level)
	{
		this.Code.text = string.Empty + level.levelname;
		this.levelNameString = level.levelname;
		this.Name.text = level.uname;
		this.totalPlays.text = "Plays   " + level.played;
		// The played names are each followed by a comma, so only the whole name shows the tick.
		if (("," + PlayerPrefs.GetString("iplayedtheselevels", string.Empty)).Contains("," + level.levelname + ","))
		{
			this.tick.SetActive(true);
		}
	}

	public void LoadThisLevel()
	{
		MonoBehaviour.print("playlevel" + this.Name.text);
		LevelParser.mee.getLevelDataAt(this.levelNameString, false);
	}

	public Text Name;

	public Text Code;

	public Text totalPlays;

	public GameObject tick;

	private string levelNameString = string.Empty;
}

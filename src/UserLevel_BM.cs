using System;
using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
	public void TimeMsg(LVO voo)
	{
		this.Code.text = string.Empty + voo.levelname;
		this.levelNameString = voo.levelname;
		this.Name.text = voo.uname;
		this.totalPlays.text = "Plays   " + voo.played;
		// The played names are each followed by a comma, so only the whole name shows the tick.
		if (("," + PlayerPrefs.GetString("iplayedtheselevels", string.Empty)).Contains("," + voo.levelname + ","))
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

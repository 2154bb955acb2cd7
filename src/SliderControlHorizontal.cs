using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of downloaded levels, filled by whatever downloads them.
/// </summary>
public class SliderControlHorizontal : MonoBehaviour
{
	private void Awake()
	{
		SliderControlHorizontal.mee = this;
	}

	public void setDownloadedItems()
	{
		SliderControlHorizontal.ShowLevels(this.entries, this.levels);
	}

	/// <summary>
	/// Shows each level in one entry and hides the spare entries.
	/// </summary>
	public static void ShowLevels(UserLevel_BM[] entries, List<LVO> levels)
	{
		for (int i = 0; i < entries.Length; i++)
		{
			entries[i].gameObject.SetActive(i < levels.Count);
			if (i < levels.Count)
			{
				entries[i].TimeMsg(levels[i]);
			}
		}
	}

	public static SliderControlHorizontal mee;

	public UserLevel_BM[] entries;

	public List<LVO> levels = new List<LVO>();
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of the player's own levels, filled by the level maker.
/// </summary>
public class SlidercreatelvlControlHorizontal : MonoBehaviour
{
	private void Awake()
	{
		SlidercreatelvlControlHorizontal.mee = this;
	}

	public void setCreatedItems()
	{
		SliderControlHorizontal.ShowLevels(this.entries, this.levels);
	}

	public static SlidercreatelvlControlHorizontal mee;

	public UserLevel_BM[] entries;

	public List<LVO> levels = new List<LVO>();
}

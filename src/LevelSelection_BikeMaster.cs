using UnityEngine;

public class LevelSelection_BikeMaster : MonoBehaviour
{
	// 1-based, set by the focused level button.
	public static int SelectedLevel = 1;
}

/*
 * Awake publishes the instance as Obj; ShowLevels activates the level selection it is wired to.
 */
using UnityEngine;

public class BS_Menu : MonoBehaviour
{
	private void Awake()
	{
		BS_Menu.Obj = this;
	}

	public void ShowLevels()
	{
		this.levelSelection.gameObject.SetActive(true);
	}

	public static BS_Menu Obj;

	public LevelSelection_BikeMaster levelSelection;
}

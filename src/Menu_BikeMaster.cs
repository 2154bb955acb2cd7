/*
 * Open shows the menu after delay seconds by invoking Show by name.
 */
using UnityEngine;

public class Menu_BikeMaster : MonoBehaviour
{
	public void Open(float delay)
	{
		base.Invoke("Show", delay);
	}

	private void Show()
	{
		base.gameObject.SetActive(true);
	}

	public static bool IsMultiPlayer;
}

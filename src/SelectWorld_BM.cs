/*
 * Open shows the world selection by activating its own object.
 */
using UnityEngine;

public class SelectWorld_BM : MonoBehaviour
{
	public void Open()
	{
		base.gameObject.SetActive(true);
	}
}

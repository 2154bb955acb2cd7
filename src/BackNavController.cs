/*
 * When Escape is down in a frame, Update first raises backfunctionEvent, then hides the page most
 * recently passed to Checklist. It also cuts the string from the last "_"+name of that page to the
 * end, so "_Upgrade_Levels" becomes "_Upgrade" when Levels closes. That page's "_"+name must
 * already be in pageNavigationStr. Awake empties the string.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The device's back key: closes the newest page that was recorded and takes its name out of
/// pageNavigationStr.
/// </summary>
public class BackNavController : MonoBehaviour
{
	private void Awake()
	{
		BackNavController.Instance = this;
		BackNavController.pageNavigationStr = string.Empty;
	}

	private void Update()
	{
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
			return;
		}
		if (BackNavController.backfunctionEvent != null)
		{
			BackNavController.backfunctionEvent();
		}
		if (this.pages.Count > 0)
		{
			GameObject page = this.pages[this.pages.Count - 1];
			this.pages.RemoveAt(this.pages.Count - 1);
			page.SetActive(false);
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr.Remove(BackNavController.pageNavigationStr.LastIndexOf("_" + page.name));
		}
	}

	public void Checklist(GameObject page)
	{
		this.pages.Add(page);
	}

	public delegate void backFunction();

	public static event BackNavController.backFunction backfunctionEvent;

	public static BackNavController Instance;

	public static string pageNavigationStr = string.Empty;

	private List<GameObject> pages = new List<GameObject>();
}

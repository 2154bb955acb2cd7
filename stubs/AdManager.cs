// Stand-in for the ad and store service, which is not rebuilt: each call logs what was asked. The store
// answers unpaid: BuyItem grants nothing and never calls its callback.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public enum PageType
	{
		Upgrade
	}

	private void Awake()
	{
		AdManager.instance = this;
	}

	public void ShowMoreGames() => this.Ask("more games");

	public void RunActions(PageType page, int action, int extra) => this.Ask("actions for page " + page);

	public void BuyItem(int item, bool consumable, Action callback) => this.Ask("store item " + item);

	private void Ask(string what)
	{
		this.asked = what;
		Debug.Log("AdManager: " + what);
	}

	public static AdManager instance;

	public string asked = string.Empty;
}

/*
 * Main resets the engine through Scene.Load with 500 saved coins, then calls the scripts' public
 * methods in a fixed order, running frames with Engine.Run between calls so that Start, Update,
 * Invoke calls, coroutines and level loads get their turn. Each step reads state that earlier
 * steps leave behind, such as coins spent, items bought, pages recorded for the back key and
 * whether the level selection is visible, so reordering the steps changes later output. The
 * private helpers only read fields and print them; none of them calls into the scripts.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads the scene, drives each job the way a player's taps would, running
/// frames in between, and prints what the scripts changed (lines "==" and "->"; the rest is the
/// scripts' own log).
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Scene.Load wires every object before any Awake runs and then wakes all active objects at
		// once, so singletons such as BS_Menu.Obj are set before the first call below.
		Scene scene = Scene.Load(500);
		UpgradeController_BM shop = scene.shop;
		UpgradePage_BikeMaster page = scene.page;

		Program.Step("Upgrade shop: open the page, first start");
		page.Open();
		// With the fixed 0.1 s frame, Run(1f) is ten frames: the first one gives each newly
		// enabled behaviour its Start, and any Invoke or coroutine due within that second fires.
		Engine.Run(1f);
		Program.Shop(scene);
		foreach (string category in new string[] { "Jersey", "Helmet", "Pants", "Pack", "Bike" })
		{
			Program.Step("SelectCategory " + category);
			shop.SelectCategory(category);
			Engine.Run(1f);
			Program.Shop(scene);
		}
		Program.Step("chooseItem 3, then NextItem, NextItem, PrevItem");
		shop.chooseItem(3);
		Program.Shop(scene);
		// The taps are method groups bound to shop, so each one runs like a button press;
		// Run(0.5f) then gives it five frames.
		foreach (Action tap in new Action[] { shop.NextItem, shop.NextItem, shop.PrevItem })
		{
			tap();
			Engine.Run(0.5f);
			Program.Shop(scene);
		}
		Program.Step("Jersey 3 (400 coins) bought with the play button");
		shop.SelectCategory("Jersey");
		shop.chooseItem(3);
		Program.Shop(scene);
		shop.UpgradePlaybtn();
		Program.Shop(scene);
		Program.Step("Helmet 2 (100 coins): GotoLevel shows the buy alert, No, then again and Yes");
		shop.SelectCategory("Helmet");
		shop.chooseItem(2);
		page.GotoLevel();
		Program.Show($"buy alert {shop.BuyAlert.activeSelf}");
		shop.BuyItemNo();
		Program.Shop(scene);
		page.GotoLevel();
		shop.BuyItemYes();
		Program.Shop(scene);
		Program.Step("Helmet 3 (200 coins) with too few coins: the play button asks the store");
		shop.chooseItem(3);
		shop.UpgradePlaybtn();
		Program.Shop(scene);
		// asked keeps only the last request made to AdManager, whose BuyItem never calls back, so
		// no coins arrive from the store here.
		Program.Show($"store asked: {scene.ads.asked}");

		Program.Step("Upgrade page: refreshButtons, moveCamTo 2, the bike effect");
		page.refreshButtons();
		page.moveCamTo(2);
		Program.Show($"bike effect {page.bikeUpgradeEffect.activeSelf}");
		Engine.Run(1f);
		Program.Show($"unlock-all {page.UnlockAllBikesObj.activeSelf}, camera {Camera.main.transform.position} {Camera.main.transform.rotation.eulerAngles}, bike effect {page.bikeUpgradeEffect.activeSelf}");
		Program.Step("Close, Open, OpenLvlSelection, Open, backClose");
		page.Close();
		Program.Page(scene);
		page.Open();
		Program.Page(scene);
		page.OpenLvlSelection();
		Program.Page(scene);
		// The level selection is hidden by hand after each step that can show it, so the next Page
		// line reflects only what the following calls do.
		scene.levelSelection.gameObject.SetActive(false);
		page.Open();
		page.backClose();
		Program.Page(scene);

		Program.Step("Back key on the open upgrade page");
		scene.levelSelection.gameObject.SetActive(false);
		page.Open();
		Program.Page(scene);
		// Press runs exactly one frame with Escape down, so BackNavController.Update sees
		// GetKeyDown once and closes at most one recorded page.
		Engine.Press(KeyCode.Escape);
		Program.Page(scene);

		Program.Step("Level buttons: the level selection shown, UpdateSprite, focus check");
		// BS_Menu.Obj was set by BS_Menu.Awake at load; activating the level selection also makes
		// its child level buttons active in hierarchy, so they wake now and get Start on the next
		// frame.
		BS_Menu.Obj.ShowLevels();
		foreach (LevelSObject button in scene.levelButtons)
		{
			button.UpdateSprite();
		}
		Engine.Run(1f);
		foreach (LevelSObject button in scene.levelButtons)
		{
			Program.Show($"{button.name}: sprite {button.skin.sprite.name}, scale {button.transform.localScale}, colour {button.skin.color}");
		}
		Program.Show($"SelectedLevel {LevelSelection_BikeMaster.SelectedLevel}");
		scene.levelSelection.gameObject.SetActive(false);

		Program.Step("Owned item and the play button: the selected level starts");
		shop.chooseItem(1);
		shop.UpgradePlaybtn();
		Program.Show($"collider {page.gameObject.GetComponent<Collider>().enabled}, levelToLoad {LevelsManager.levelToLoad}");
		Program.Loading(scene, 10);

		Program.Step("Loading screen: LoadTheLevel, then HandleActive");
		loading.LoadTheLevel("InGameNew");
		Program.Loading(scene, 6);
		scene.loader.HandleActive(true);
		Program.Show($"text '{scene.loader.progressTxt.text}'");

		Program.Step("User levels: Open, OpenMenu, Open, OpenWorldSelection");
		scene.userLevels.Open();
		Engine.Run(1f);
		scene.userLevels.OpenMenu();
		Engine.Run(0.1f);
		Program.Show($"pop {scene.userLevels.userLevelsPop.activeSelf}, menu {scene.menu.gameObject.activeSelf}");
		scene.userLevels.Open();
		scene.userLevels.OpenWorldSelection();
		Program.Show($"pop {scene.userLevels.userLevelsPop.activeSelf}, worlds {scene.worlds.gameObject.activeSelf}");
		Program.Step("OpenCreatedLvlPop, OpenDownloadedLevels, LoadThisLevel on the first, OpenDownloadedLevels");
		scene.userLevels.OpenCreatedLvlPop();
		Program.Levels(scene.created.entries);
		scene.userLevels.OpenDownloadedLevels();
		Program.Levels(scene.downloaded.entries);
		scene.downloaded.entries[0].LoadThisLevel();
		Program.Loading(scene, 6);
		Program.Show($"level to play {LevelParser.levelToPlay}");
		scene.userLevels.OpenDownloadedLevels();
		Program.Levels(scene.downloaded.entries);

		Program.Step("More games button");
		scene.moreGames.MoreGames();
		Program.Show($"ad service asked: {scene.ads.asked}");
	}

	private static void Shop(Scene scene)
	{
		UpgradeController_BM shop = scene.shop;
		// FindIndex gives -1 when every tab is interactable, so the printed tab is then 0, and
		// otherwise it is the 1-based index of the first tab that is not interactable; ?. prints
		// an empty name while no override sprite is set.
		Program.Show($"tab {Array.FindIndex(shop.buttons, b => !b.interactable) + 1}, name '{shop._NameTxt.text}', price '{shop.itemPriceTxt2.text}', '{shop.Buy_text.text}', buy button {shop.buybtnkk.activeSelf}, play {shop.playButton.image.overrideSprite?.name}");
		Program.Show($"locks {string.Join("", UpgradeController_BM.itemsLocksStatus)}, coins {StoreManager.GetCoins()}, next {shop.nxtBtn.activeSelf}, prev {shop.PrevBtn.activeSelf}, bike panel {shop.bikeDetails.activeSelf}, camera {Camera.main.transform.position}");
		Program.Show($"specs {shop.specsArray[0].overrideSprite?.name} {shop.powerimg.fillAmount}, preview bike {Program.Shown(scene.model.bikes)} jersey {Program.Shown(scene.model.jackets)} helmet {Program.Shown(scene.model.helmets)} pants {Program.Shown(scene.model.pants)}, worn {BikeUpgrade.current_bike} {BikeUpgrade.current_jacket} {BikeUpgrade.current_helmet} {BikeUpgrade.current_pant}");
	}

	private static int Shown(GameObject[] items)
	{
		// This is the 1-based index of the first active item, or 0 when none is active; with Bike1
		// active, for example, it gives 1.
		return Array.FindIndex(items, item => item.activeSelf) + 1;
	}

	private static void Page(Scene scene)
	{
		UpgradePage_BikeMaster page = scene.page;
		Program.Show($"page {page.gameObject.activeSelf}, set1 {page.set1.activeSelf}, set2 {page.set2.activeSelf}, level selection {scene.levelSelection.gameObject.activeSelf}, pages '{BackNavController.pageNavigationStr}'");
	}

	/// <summary>
	/// Each 0.1 s frame prints one line; loads gain 0.25 progress per frame, so a queued load with
	/// nothing ahead of it is reported loaded on its fifth frame.
	/// </summary>
	private static void Loading(Scene scene, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Run(0.1f);
			Program.Show($"'{scene.loader.progressTxt.text}', bar {scene.loader.LoadingBar.fillAmount}, level '{Application.loadedLevelName}'");
		}
	}

	private static void Levels(UserLevel_BM[] entries)
	{
		foreach (UserLevel_BM entry in entries)
		{
			Program.Show($"{entry.name}: shown {entry.gameObject.activeSelf}, '{entry.Code.text}' by '{entry.Name.text}', '{entry.totalPlays.text}', tick {entry.tick.activeSelf}");
		}
	}

	private static void Step(string what)
	{
		Console.WriteLine("== " + what);
	}

	private static void Show(string what)
	{
		Console.WriteLine("   -> " + what);
	}
}

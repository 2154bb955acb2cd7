/*
 * Tests the upgrade shop in a scene built by OpenShop. OpenShop loads the scene with a given coin
 * count, opens the upgrade page and runs one second before the test touches the shop. The tests
 * cover first-start seeding, the prices and camera spots for each category, buying with and
 * without enough coins, the buy alert on locked items, paging through items, and playing with an
 * owned item. Parallel runs are turned off for the assembly because the tests read and write
 * shared static state, such as coins, lock flags and the selected level.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShopTests
{
	private static Scene OpenShop(int coins)
	{
		Scene scene = Scene.Load(coins);
		scene.page.Open();
		Engine.Run(1f);
		return scene;
	}

	[Fact]
	public void FirstStartSeedsAndShowsTheBikeTab()
	{
		Scene scene = ShopTests.OpenShop(0);
		UpgradeController_BM shop = scene.shop;
		Assert.Equal(2, PlayerPrefs.GetInt("bikeVideo4"));
		// On first start the first item's button is disabled, its price reads Available, its power
		// bar is at 0.3, and Prev is hidden at the start of the list.
		Assert.False(shop.buttons[0].interactable);
		Assert.Equal("Available", shop.itemPriceTxt2.text);
		Assert.Equal(0.3f, shop.powerimg.fillAmount);
		Assert.False(shop.PrevBtn.activeSelf);
		// All ten lock flags start at 1.
		Assert.Equal(new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, UpgradeController_BM.itemsLocksStatus);
		shop.chooseItem(3);
		// chooseItem counts from 1, so item 3 shows bikes[2], while the default helmets[0] stays
		// on.
		Assert.True(scene.model.bikes[2].activeSelf && scene.model.helmets[0].activeSelf);
	}

	/// <summary>
	/// Each row gives item 3's price text, the camera height the category moves to, and whether the
	/// bike details panel shows.
	/// </summary>
	[Theory]
	[InlineData("Bike", "1", 2f, true)]
	[InlineData("Jersey", "400", 3f, false)]
	[InlineData("Helmet", "200", 4f, false)]
	[InlineData("Pants", "200", 1f, false)]
	[InlineData("Pack", "10000", 2f, true)]
	public void EachCategoryHasItsPricesCameraSpotAndPanel(string category, string price, float cameraY, bool bikePanel)
	{
		Scene scene = ShopTests.OpenShop(0);
		scene.shop.SelectCategory(category);
		scene.shop.chooseItem(3);
		Engine.Run(1f);
		Assert.Equal(price, scene.shop.itemPriceTxt2.text);
		Assert.Equal(cameraY, Camera.main.transform.position.y, 3);
		Assert.Equal(bikePanel, scene.shop.bikeDetails.activeSelf);
		// For item 3, only Helmet and Pack switch the model to helmets[2]; the other categories
		// keep helmets[0].
		Assert.True(scene.model.helmets[category == "Helmet" || category == "Pack" ? 2 : 0].activeSelf);
	}

	[Fact]
	public void PlayButtonBuysAJerseyOnceItIsWornAndStaysBoughtInItsOwnCategory()
	{
		Scene scene = ShopTests.OpenShop(1000);
		scene.shop.SelectCategory("Jersey");
		scene.shop.chooseItem(3);
		scene.shop.UpgradePlaybtn();
		// Item 3 of Jersey costs 400, so the coins drop from 1000 to 600, and it is worn as jacket
		// 3, which shows jackets[2].
		Assert.Equal(600, StoreManager.GetCoins());
		Assert.Equal(3, BikeUpgrade.current_jacket);
		Assert.True(scene.model.jackets[2].activeSelf);
		// The Bike category loads its own lock flags, where index 2 is still 1. Back in Jersey,
		// the bought item's flag reads 0.
		scene.shop.SelectCategory("Bike");
		Assert.Equal(1, UpgradeController_BM.itemsLocksStatus[2]);
		scene.shop.SelectCategory("Jersey");
		scene.shop.chooseItem(3);
		Assert.Equal(0, UpgradeController_BM.itemsLocksStatus[2]);
		Assert.Equal("Available", scene.shop.itemPriceTxt2.text);
	}

	[Fact]
	public void TooFewCoinsLeaveTheItemLockedAndAskTheStore()
	{
		Scene scene = ShopTests.OpenShop(50);
		scene.shop.SelectCategory("Helmet");
		scene.shop.chooseItem(3);
		scene.shop.UpgradePlaybtn();
		// With 50 coins and a price of 200, nothing is spent or unlocked. The request goes to the
		// store for item index 2 instead of opening the buy alert.
		Assert.Equal(50, StoreManager.GetCoins());
		Assert.Equal(1, UpgradeController_BM.itemsLocksStatus[2]);
		Assert.Equal("store item 2", scene.ads.asked);
		Assert.False(scene.shop.BuyAlert.activeSelf);
	}

	[Fact]
	public void GotoLevelOnALockedItemShowsTheBuyAlert()
	{
		Scene scene = ShopTests.OpenShop(500);
		scene.shop.SelectCategory("Helmet");
		scene.shop.chooseItem(2);
		// GotoLevel on locked Helmet item 2 opens the buy alert. No closes it without spending,
		// while Yes pays 100, taking 500 to 400.
		scene.page.GotoLevel(scene.page.gameObject);
		Assert.True(scene.shop.BuyAlert.activeSelf);
		scene.shop.BuyItemNo();
		Assert.False(scene.shop.BuyAlert.activeSelf);
		Assert.Equal(500, StoreManager.GetCoins());
		scene.page.GotoLevel(scene.page.gameObject);
		scene.shop.BuyItemYes();
		Assert.Equal(400, StoreManager.GetCoins());
		// The collider stays enabled after the purchase; the next GotoLevel, now on an owned item,
		// turns it off.
		Assert.True(scene.page.gameObject.GetComponent<Collider>().enabled);
		scene.page.GotoLevel(scene.page.gameObject);
		Assert.False(scene.page.gameObject.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void NextReachesTheLastItemThenHidesAndPrevHidesOnTheFirst()
	{
		UpgradeController_BM shop = ShopTests.OpenShop(0).shop;
		// Nine Next presses from the first item reach the tenth, with 0.3 seconds run after each
		// press, and Next stays visible until the last press.
		for (int i = 0; i < 9; i++)
		{
			Assert.True(shop.nxtBtn.activeSelf);
			shop.NextItem();
			Engine.Run(0.3f);
		}
		Assert.Equal("Blizz Ride", shop._NameTxt.text);
		Assert.False(shop.nxtBtn.activeSelf);
		// Two Prev presses from the tenth item land on the eighth, where both arrows show.
		shop.PrevItem();
		shop.PrevItem();
		Assert.Equal("Lightning Bolter", shop._NameTxt.text);
		Assert.True(shop.nxtBtn.activeSelf && shop.PrevBtn.activeSelf);
	}

	[Fact]
	public void PlayOnAnOwnedItemLoadsTheSelectedLevel()
	{
		Scene scene = ShopTests.OpenShop(0);
		// Playing an owned item with SelectedLevel 3 sets levelToLoad to 2, one less, and the game
		// scene has loaded within a second.
		LevelSelection_BikeMaster.SelectedLevel = 3;
		scene.shop.chooseItem(1);
		scene.shop.UpgradePlaybtn();
		Assert.Equal(2, LevelsManager.levelToLoad);
		Engine.Run(1f);
		Assert.Equal("InGameNew", Application.loadedLevelName);
	}
}

/*
 * Drives the menu scripts end to end in a freshly loaded Scene. Each test calls the pages' public
 * methods and moves simulated time with Engine.Run or sends keys with Engine.Press. It then checks
 * which objects are active, what the texts show, the static navigation and selection fields, and
 * the loaded level.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void UpgradePageOpensClosesAndShowsTheLevelSelection()
	{
		Scene scene = Scene.Load(0);
		UpgradePage_BikeMaster page = scene.page;
		page.Open();
		Assert.True(page.set2.activeSelf && !page.set1.activeSelf);
		Assert.Equal("_UpgradePage", BackNavController.pageNavigationStr);
		// A second of simulated time passes before the test checks what the page shows once its
		// delayed steps have run.
		Engine.Run(1f);
		Assert.True(page.UnlockAllBikesObj.activeSelf);
		page.moveCamTo(2);
		Assert.True(page.bikeUpgradeEffect.activeSelf);
		Engine.Run(1f);
		Assert.False(page.bikeUpgradeEffect.activeSelf);
		// A precision of 3 compares the angle rounded to three decimals, because Euler angles read
		// back from a quaternion carry float error.
		Assert.Equal(20f, Camera.main.transform.rotation.eulerAngles.x, 3);
		page.OpenLvlSelection();
		Assert.False(page.gameObject.activeSelf);
		Assert.True(page.set1.activeSelf && !page.set2.activeSelf);
		Assert.True(scene.levelSelection.gameObject.activeSelf);
	}

	[Fact]
	public void BackKeyClosesTheNewestPage()
	{
		Scene scene = Scene.Load(0);
		scene.page.Open();
		Engine.Press(KeyCode.Escape);
		Assert.False(scene.page.gameObject.activeSelf);
		Assert.Equal(string.Empty, BackNavController.pageNavigationStr);
	}

	[Fact]
	public void LoadingShowsProgressUntilTheLevelHasLoaded()
	{
		Scene scene = Scene.Load(0);
		loading.LoadTheLevel("InGameNew");
		Engine.Run(0.2f);
		// At 0.2 seconds the load is half done. The text joins "loading" to the percentage with no
		// space, and the bar's fill holds the same fraction, 0.5.
		Assert.Equal("loading50 %", scene.loader.progressTxt.text);
		Assert.Equal(0.5f, scene.loader.LoadingBar.fillAmount);
		Engine.Run(0.3f);
		// By 0.5 seconds in total, the async load has finished and the static handle has been
		// cleared.
		Assert.Null(loading.asyncObject);
		Assert.Equal("InGameNew", Application.loadedLevelName);
		// Reactivating the loader after the load shows a fixed 99% text.
		scene.loader.HandleActive(true);
		Assert.Equal("99%", scene.loader.progressTxt.text);
	}

	[Fact]
	public void FocusedLevelButtonIsSelectedAndButtonsKeepVisibleColours()
	{
		Scene scene = Scene.Load(0);
		// Level 3 is set first, but after showing the levels and one second the selection is 1.
		// The focused first button grows past 8.5 while the second stays at 8.1.
		LevelSelection_BikeMaster.SelectedLevel = 3;
		BS_Menu.Obj.ShowLevels();
		scene.levelButtons[1].UpdateSprite();
		Assert.Equal("level2", scene.levelButtons[1].skin.sprite.name);
		Engine.Run(1f);
		Assert.Equal(1, LevelSelection_BikeMaster.SelectedLevel);
		Assert.True(scene.levelButtons[0].transform.localScale.x > 8.5f);
		Assert.Equal(8.1f, scene.levelButtons[1].transform.localScale.x, 3);
		Assert.Equal(scene.levelButtons[0].col1, scene.levelButtons[0].skin.color);
		Assert.Equal(scene.levelButtons[1].col2, scene.levelButtons[1].skin.color);
		// Alpha 1 checks that the unfocused colour is fully opaque, not only that it has the right
		// hue.
		Assert.Equal(1f, scene.levelButtons[1].skin.color.a);
	}

	[Fact]
	public void UserLevelsListLevelsAndTickThePlayedOnes()
	{
		Scene scene = Scene.Load(0);
		UserLevels_BM userLevels = scene.userLevels;
		userLevels.Open();
		userLevels.OpenCreatedLvlPop();
		Assert.False(userLevels.userLevelsPop.activeSelf);
		// One created level is expected: the first entry shows its code and the second entry stays
		// hidden.
		Assert.Equal("MY1", scene.created.entries[0].Code.text);
		Assert.False(scene.created.entries[1].gameObject.activeSelf);
		userLevels.OpenDownloadedLevels();
		UserLevel_BM entry = scene.downloaded.entries[1];
		// The plays label puts three spaces between the word and the count.
		Assert.Equal("Plays   5", entry.totalPlays.text);
		entry.LoadThisLevel();
		Assert.Equal("DL8", LevelParser.levelToPlay);
		// Reopening the list refreshes the ticks, so only the entry just played is marked.
		userLevels.OpenDownloadedLevels();
		Assert.True(entry.tick.activeSelf);
		Assert.False(scene.downloaded.entries[0].tick.activeSelf);
		// LoadThisLevel also starts loading the game scene, which has finished within a second.
		Engine.Run(1f);
		Assert.Equal("InGameNew", Application.loadedLevelName);
	}

	[Fact]
	public void UserLevelsLeadToTheMenuAndTheWorlds()
	{
		Scene scene = Scene.Load(0);
		scene.userLevels.Open();
		scene.userLevels.OpenWorldSelection();
		Assert.True(scene.worlds.gameObject.activeSelf);
		scene.userLevels.Open();
		scene.userLevels.OpenMenu();
		Engine.Run(0.1f);
		Assert.True(scene.menu.gameObject.activeSelf);
		Assert.False(scene.userLevels.userLevelsPop.activeSelf);
	}

	[Fact]
	public void MoreGamesButtonReachesTheAdService()
	{
		Scene scene = Scene.Load(0);
		scene.moreGames.MoreGames();
		Assert.Equal("more games", scene.ads.asked);
	}
}

/*
 * Tests the store, reached from player selection, and checks that purchases and progress last
 * across FreshProcess. OpenStore must follow a launch. Purchase tests check currencies, the ads
 * flag and the thank-you popup, and StoreManager.testPays decides whether a requested package pays
 * out.
 */
using UnityEngine;
using Xunit;

// Store and purchases, and save and load.
public class StoreAndSaveTests : MenuTest
{
	void OpenStore()
	{
		Play("click btn_PlayMM", "wait 1", "click btn_Store", "wait 0.5");
		Assert.Equal(GameManager.GameState.STORE, State());
		Assert.Null(Tagged("PlayerSelectionMenu"));
	}

	[Fact]
	public void APackageIsUnpaidByDefault()
	{
		// Without testPays the request is recorded but nothing is granted.
		LaunchWith(coins: 10);
		OpenStore();
		Play("click btn_Package3", "wait 0.5");
		Assert.Single(StoreManager.Purchases);
		Assert.Equal(10, UserPrefs.totalCoins);
		Assert.False(UserPrefs.isIgnoreAds);
		Assert.Null(Tagged("LevelThankyou"));
		Assert.Equal(GameManager.GameState.STORE, State());
	}

	[Theory]
	[InlineData(1, 2000, 0)]
	[InlineData(2, 2500, 8)]
	[InlineData(3, 6000, 0)]
	[InlineData(4, 0, 35)]
	[InlineData(5, 7500, 45)]
	public void APaidPackageGrantsItsCoinsAndGemsRemovesAdsAndThanks(int package, int coins, int gems)
	{
		LaunchWith(coins: 10, gems: 1);
		OpenStore();
		StoreManager.testPays = true;
		Play("click btn_Package" + package, "wait 0.5");
		// Each package's coins and gems are added to the starting 10 coins and 1 gem.
		Assert.Equal(10 + coins, UserPrefs.totalCoins);
		Assert.Equal(1 + gems, UserPrefs.totalGems);
		Assert.True(UserPrefs.isIgnoreAds);
		var thanks = Tagged("LevelThankyou").GetComponent<LevelThankyouListener>();
		Assert.True(thanks.successful_purchase_text.enabled);
		Assert.False(thanks.successul_unlocked_text.enabled);
		Play("click btn_Ok", "wait 0.2");
		Assert.Null(Tagged("LevelThankyou"));
		Assert.Equal(GameManager.GameState.STORE, State());
		// The grant and the ads flag must still be set after FreshProcess.
		FreshProcess();
		Assert.Equal(10 + coins, UserPrefs.totalCoins);
		Assert.True(UserPrefs.isIgnoreAds);
	}

	[Fact]
	public void BackAndTheBackKeyLeaveTheStoreForTheMenuItCameFrom()
	{
		Launch();
		OpenStore();
		Play("click btn_Back", "wait 0.5");
		Assert.Null(Tagged("StoreMenu"));
		Assert.NotNull(Tagged("PlayerSelectionMenu"));
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		// The Escape key leaves the store the same way Back does.
		Play("click btn_Store", "wait 0.5", "key Escape", "wait 0.5");
		Assert.Null(Tagged("StoreMenu"));
		Assert.NotNull(Tagged("PlayerSelectionMenu"));
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
	}

	[Fact]
	public void ProgressAndOutfitsSurviveARestart()
	{
		// From 600 coins and 3 gems, Hat2 costs 150 coins and 1 gem and level 2's unlock costs 50
		// coins, leaving 400 coins and 2 gems.
		LaunchWith(600, 3);
		Play("click btn_PlayMM", "wait 1", "click btn_Hat2", "wait 0.1", "click btn_Play", "wait 0.2", "click btn_Yes", "wait 0.5",
			"click btn_Level2", "wait 0.2", "click btn_Yes", "wait 0.5");
		Assert.Equal(400, UserPrefs.totalCoins);
		FreshProcess();
		Launch();
		Assert.Equal(400, UserPrefs.totalCoins);
		Assert.Equal(2, UserPrefs.totalGems);
		Assert.Equal(2, UserPrefs.unlockLevelsArrays[0]);
		Assert.True(UserPrefs.catData[0].unlockedHats[1]);
		// The bought hat is shown on the menu player after the relaunch.
		Assert.True(Find("MenuPlayer1").transform.Find("Hats/Hat2").GetComponent<MeshRenderer>().enabled);
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 0.5");
		Assert.Null(Tagged("BuyPopup"));
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.False(Child("btn_Level2", "Lock").activeSelf);
	}
}

/*
 * Tests the player selection menu and the level selection menu. Each test starts with LaunchWith,
 * given coins, gems or unlocked levels, then clicks to the menu under test. Assertions read
 * UserPrefs, labels, canvas-group alpha for locks and panels, and the game state. Outfit tests
 * check both the models shown on the menu and the currHat and currGlasses indices in catData,
 * which are -1 once the outfit is removed. Purchase tests check that currency moves only on a
 * confirmed, affordable buy. They also check that a shortfall records one store purchase request,
 * and that StoreManager.testPays makes that request pay out.
 */
using UnityEngine;
using Xunit;

// Character and outfit selection, and player unlock.
public class SelectionTests : MenuTest
{
	/// <summary>
	/// The position the selected menu player is moved to. After each next, the player that was
	/// selected before must be somewhere else.
	/// </summary>
	static readonly Vector3 OnScreen = new Vector3(0, 0.7f, 1.8f);

	/// <summary>
	/// The defaults give no coins and no gems, so every price checked below is unaffordable unless
	/// a test passes more.
	/// </summary>
	void OpenSelection(int coins = 0, int gems = 0)
	{
		LaunchWith(coins, gems);
		Play("click btn_PlayMM", "wait 1");
	}

	/// <summary>
	/// player is the child index under MenuPlayers, and item is a path such as Hats/Hat1. An item
	/// counts as worn when the MeshRenderer on it or its children is enabled. Transform.Find
	/// returns null for a wrong path, and the next line then throws.
	/// </summary>
	static bool Worn(int player, string item)
	{
		var t = Find("MenuPlayers").transform.GetChild(player).Find(item);
		return t.GetComponentInChildren<MeshRenderer>().enabled;
	}

	[Fact]
	public void BrowsingShowsEachPlayerWithItsNameAndItsLockUntilTheLast()
	{
		OpenSelection();
		Assert.Equal(OnScreen, Find("MenuPlayer1").transform.position);
		Assert.Equal("Name_1", Label("lbl_WolfName"));
		Assert.True(Pressable("btn_Play"));
		// Next moves playerID from 0 to 1 and shows the second player at 1000. Its lock is
		// visible, Play is blocked and Unlock is offered.
		Play("click next", "wait 0.2");
		Assert.Equal(1, UserPrefs.playerID);
		Assert.Equal(OnScreen, Find("MenuPlayer2").transform.position);
		Assert.NotEqual(OnScreen, Find("MenuPlayer1").transform.position);
		Assert.Equal("Name_2", Label("lbl_WolfName"));
		Assert.Equal("1000", Label("lbl_WolfPrice"));
		Assert.Equal(1, Group(Tagged("lock_SelectionMenu")).alpha);
		Assert.False(Pressable("btn_Play"));
		Assert.True(Pressable("btn_Unlock"));
		Play("click next", "wait 0.2");
		Assert.Equal("Name_3", Label("lbl_WolfName"));
		Assert.Equal("2000", Label("lbl_WolfPrice"));
		// The third player is the last one, so next can no longer be pressed.
		Assert.False(Pressable("next"));
		// Two prevs return to the first player, which is owned: its price is empty and its lock
		// hidden.
		Play("click prev", "click prev", "wait 0.2");
		Assert.Equal(0, UserPrefs.playerID);
		Assert.Equal(0, Group(Tagged("lock_SelectionMenu")).alpha);
		Assert.Equal("", Label("lbl_WolfPrice"));
	}

	[Fact]
	public void TheTabsActAsOneGroupAndOutfitsShowOnEveryPlayerWithTheirPrice()
	{
		OpenSelection();
		// Choosing the hat tab turns the Cat toggle off, so the tabs work as one group.
		Play("click btn_Hat", "wait 0.1");
		Assert.False(Find("btn_Cat").GetComponent<UnityEngine.UI.Toggle>().isOn);
		Play("click btn_Hat1", "wait 0.1");
		Assert.True(Worn(0, "Hats/Hat1"));
		// A single item priced in coins only shows the coins-alone panel, at 110 for Hat1.
		Assert.Equal(1, Group(Find("CoinsAlone")).alpha);
		Assert.Equal("110", Label("lbl_BuyCoinsAlone"));
		Play("click btn_Hat2", "wait 0.1");
		// Hat2 appears on all three players and replaces Hat1. currHat records 1, so Hat1 is index
		// 0.
		for (int i = 0; i < 3; i++) Assert.True(Worn(i, "Hats/Hat2"));
		Assert.False(Worn(0, "Hats/Hat1"));
		Assert.Equal(1, UserPrefs.catData[0].currHat);
		Play("click btn_Glasses", "click btn_Glasses2", "wait 0.1");
		Assert.True(Worn(0, "Glasses/Glasses2"));
		// Hat2 plus Glasses2 shows the coin-and-gem panel at 360 coins and 2 gems. Hat2 alone
		// costs 150 coins and 1 gem, as the purchase test below shows, which leaves 210 and 1 for
		// the glasses.
		Assert.Equal(1, Group(Find("btn_Buy")).alpha);
		Assert.Equal("360", Label("lbl_BuyCoins"));
		Assert.Equal("2", Label("lbl_BuyGems"));
	}

	[Fact]
	public void RemovingTheOutfitTakesEveryItemOffAndHidesThePrice()
	{
		OpenSelection();
		Play("click btn_Hat2", "click btn_Glasses2", "wait 0.1", "click rem_acc", "wait 0.1");
		Assert.False(Worn(0, "Hats/Hat2"));
		Assert.False(Worn(0, "Glasses/Glasses2"));
		Assert.Equal(-1, UserPrefs.catData[0].currHat);
		Assert.Equal(-1, UserPrefs.catData[0].currGlasses);
		// With nothing unowned worn, the buy panel is hidden, so Play goes straight to the level
		// list.
		Assert.Equal(0, Group(Find("btn_Buy")).alpha);
		Play("click btn_Play", "wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
	}

	[Fact]
	public void AnUnownedOutfitIsBoughtWithCoinsAndGemsBeforePlaying()
	{
		// 500 coins and 3 gems cover Hat2, so Play opens the buy popup instead of leaving the
		// menu.
		OpenSelection(500, 3);
		Play("click btn_Hat2", "wait 0.1", "click btn_Play", "wait 0.2");
		Assert.NotNull(Tagged("BuyPopup"));
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		Play("click btn_Yes", "wait 0.5");
		// 500 - 150 = 350 coins and 3 - 1 = 2 gems. unlockedHats[1] is Hat2.
		Assert.Equal(350, UserPrefs.totalCoins);
		Assert.Equal(2, UserPrefs.totalGems);
		Assert.True(UserPrefs.catData[0].unlockedHats[1]);
		Assert.Null(Tagged("BuyPopup"));
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		// Owned now: play goes straight on.
		Play("click btn_Back", "wait 0.5", "click btn_Play", "wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.Equal(350, UserPrefs.totalCoins);
	}

	[Fact]
	public void ShortOfOneCurrencyBuysNothingAndAsksTheStoreForAPackage()
	{
		// The coins suffice but there are no gems. Nothing is taken, one store purchase is
		// requested, and no thank-you shows because the request did not pay.
		OpenSelection(500, 0);
		Play("click btn_Hat2", "wait 0.1", "click btn_Play", "wait 0.2", "click btn_Yes", "wait 0.5");
		Assert.Equal(500, UserPrefs.totalCoins);
		Assert.False(UserPrefs.catData[0].unlockedHats[1]);
		Assert.Single(StoreManager.Purchases);
		Assert.Null(Tagged("LevelThankyou"));
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
	}

	// The package asked for covers what is missing: coins only, or coins and gems.
	[Theory]
	[InlineData("btn_Hat1", 2000, 0)]
	[InlineData("btn_Hat2", 2500, 8)]
	public void APaidPackageCoversTheShortfallAndThanks(string hat, int coins, int gems)
	{
		OpenSelection();
		// With testPays the package is granted. Hat1, priced in coins only, gets 2000 coins. Hat2,
		// which also needs gems, gets 2500 coins and 8 gems. The totals equal the package exactly,
		// so the hat itself is not paid for, and the state stays on selection.
		StoreManager.testPays = true;
		Play("click " + hat, "wait 0.1", "click btn_Play", "wait 0.2", "click btn_Yes", "wait 0.5");
		Assert.Equal(coins, UserPrefs.totalCoins);
		Assert.Equal(gems, UserPrefs.totalGems);
		Assert.True(UserPrefs.isIgnoreAds);
		Assert.NotNull(Tagged("LevelThankyou"));
		Assert.Equal(coins.ToString(), Label("lbl_Coins"));
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
	}

	[Fact]
	public void CancelOnlyClosesTheBuyPopupAndNoTakesTheOutfitOffAndPlays()
	{
		OpenSelection(500, 3);
		// Cancel closes the popup but leaves Hat2 on, with currHat still 1.
		Play("click btn_Hat2", "wait 0.1", "click btn_Play", "wait 0.2", "click btn_Cancel", "wait 0.2");
		Assert.Null(Tagged("BuyPopup"));
		Assert.Equal(1, UserPrefs.catData[0].currHat);
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		// No takes the hat off without charging and moves on to the level list.
		Play("click btn_Play", "wait 0.2", "click btn_No", "wait 0.5");
		Assert.Equal(-1, UserPrefs.catData[0].currHat);
		Assert.False(Worn(0, "Hats/Hat2"));
		Assert.Equal(500, UserPrefs.totalCoins);
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
	}

	[Fact]
	public void BackReturnsToTheMainMenuWithTheChosenPlayersSkin()
	{
		OpenSelection();
		// The main-menu model takes the material of the player chosen with next, the second one.
		Play("click next", "wait 0.2", "click btn_Back", "wait 0.5");
		Assert.Equal(GameManager.GameState.MAINMENU, State());
		Assert.NotNull(Tagged("MainMenu"));
		Assert.Null(Tagged("PlayerSelectionMenu"));
		Assert.Equal("Player2", Find("MainMenuPlayer").GetComponentInChildren<MeshRenderer>().material.name);
	}

	// The unlock popup sells the player at its price.
	[Fact]
	public void UnlockingAPlayerPaysItsPriceAndLiftsTheLock()
	{
		OpenSelection(1000);
		// The popup text shows the second player's price of 1000.
		Play("click next", "wait 0.2", "click btn_Unlock", "wait 0.2");
		Assert.Contains("1000", Find("lbl_Buy").GetComponent<UnityEngine.UI.Text>().text);
		Play("click btn_Yes", "wait 0.5");
		// 1000 - 1000 leaves 0 coins, and index 1 of playerUnlockArray is the second player.
		Assert.Equal(0, UserPrefs.totalCoins);
		Assert.True(UserPrefs.playerUnlockArray[1]);
		Assert.Null(Tagged("BuyPopup"));
		Assert.Equal(0, Group(Tagged("lock_SelectionMenu")).alpha);
		Assert.Equal("", Label("lbl_WolfPrice"));
		Assert.True(Pressable("btn_Play"));
		Assert.False(Pressable("btn_Unlock"));
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		// Owned for the outfit buying too: Play goes straight on, unpaid.
		Play("click btn_Play", "wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.Equal(0, UserPrefs.totalCoins);
		Assert.Equal(1, UserPrefs.playerID);
		// The unlock must still be set after FreshProcess.
		FreshProcess();
		Assert.True(UserPrefs.playerUnlockArray[1]);
	}

	[Fact]
	public void UnlockingWithTooFewCoinsGivesARewardInstead()
	{
		// 999 is one short of 1000. The player stays locked, 1000 coins are added to reach 1999,
		// and the game moves on to the level list.
		OpenSelection(999);
		Play("click next", "wait 0.2", "click btn_Unlock", "wait 0.2", "click btn_Yes", "wait 0.5");
		Assert.Equal(1999, UserPrefs.totalCoins);
		Assert.False(UserPrefs.playerUnlockArray[1]);
		Assert.Null(Tagged("BuyPopup"));
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
	}

	[Fact]
	public void NoClosesTheUnlockPopup()
	{
		// No keeps both the 1500 coins and the lock.
		OpenSelection(1500);
		Play("click next", "wait 0.2", "click btn_Unlock", "wait 0.2", "click btn_No", "wait 0.2");
		Assert.Null(Tagged("BuyPopup"));
		Assert.Equal(1500, UserPrefs.totalCoins);
		Assert.False(UserPrefs.playerUnlockArray[1]);
	}
}

// Level selection.
public class LevelSelectionTests : MenuTest
{
	/// <summary>
	/// levels is the number of unlocked levels handed to LaunchWith. The helper asserts that the
	/// level menu is showing.
	/// </summary>
	void OpenLevels(int coins = 0, int levels = 1)
	{
		LaunchWith(coins, levels: levels);
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1");
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
	}

	/// <summary>
	/// A level is locked when the Lock child of btn_LevelN is active.
	/// </summary>
	static bool Locked(int level)
	{
		return Child("btn_Level" + level, "Lock").activeSelf;
	}

	[Fact]
	public void ChoosingAnUnlockedLevelLoadsItWithItsTarget()
	{
		OpenLevels();
		Play("click btn_Level1", "wait 2");
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
		// Level 1 loads scene index 1, while UserPrefs.currentLevel is zero-based and reads 0.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, UserPrefs.currentLevel);
		Assert.Equal(1, Variables.currentMissionCount);
	}

	[Fact]
	public void OnlyUnlockedLevelsAndTheNextOneCanBeChosen()
	{
		OpenLevels(levels: 3);
		// With 3 unlocked, levels 1 to 3 are open, level 4 can be pressed but is locked, and
		// levels 5 to 24 cannot be pressed.
		for (int i = 1; i <= 3; i++) Assert.True(Pressable("btn_Level" + i) && !Locked(i));
		Assert.True(Pressable("btn_Level4") && Locked(4));
		for (int i = 5; i <= 24; i++) Assert.False(Pressable("btn_Level" + i));
	}

	[Fact]
	public void TheNextLevelUnlocksFor50Coins()
	{
		// Exactly 50 coins pays for the unlock and leaves 0. unlockLevelsArrays[0] goes from 3 to
		// 4, level 5 becomes the pressable next level, and the listener's coin label also shows 0.
		OpenLevels(50, 3);
		Play("click btn_Level4", "wait 0.2");
		Assert.Equal(GameManager.GameState.LOCKEDLEVELUNLOCK, State());
		Assert.NotNull(Tagged("LockedLevelSkip"));
		Play("click btn_Yes", "wait 0.5");
		Assert.Equal(0, UserPrefs.totalCoins);
		Assert.Equal(4, UserPrefs.unlockLevelsArrays[0]);
		Assert.Null(Tagged("LockedLevelSkip"));
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.False(Locked(4));
		Assert.True(Pressable("btn_Level5"));
		Assert.Equal("0", Find("LevelSelectionMenu(Clone)").GetComponent<LevelSelectionMenuListener>().coins.text);
	}

	[Fact]
	public void CancelKeepsTheLevelLocked()
	{
		// 120 coins would cover the price, but Cancel spends none.
		OpenLevels(120, 3);
		Play("click btn_Level4", "wait 0.2", "click btn_Cancel", "wait 0.5");
		Assert.Null(Tagged("LockedLevelSkip"));
		Assert.Equal(120, UserPrefs.totalCoins);
		Assert.Equal(3, UserPrefs.unlockLevelsArrays[0]);
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
	}

	// Six levels a page: the menu opens on the page of the highest unlocked level.
	[Theory]
	[InlineData(6, 0)]
	[InlineData(7, -800)]
	[InlineData(13, -1600)]
	[InlineData(19, -2400)]
	public void TheMenuOpensOnThePageOfTheHighestUnlockedLevel(int levels, float x)
	{
		// Pages are 800 wide: levels 1 to 6 sit at x 0, 7 to 12 at -800, 13 to 18 at -1600 and 19
		// to 24 at -2400. Previous shows beyond the first page; Next shows only while the highest
		// unlocked level is 18 or lower.
		OpenLevels(levels: levels);
		Assert.Equal(x, Find("LevelsContainer").GetComponent<RectTransform>().anchoredPosition.x);
		Assert.Equal(levels > 6, Find("btn_Previous") != null);
		Assert.Equal(levels <= 18, Find("btn_Next") != null);
	}

	[Fact]
	public void TheArrowsTurnThePagesAndHideAtTheEnds()
	{
		OpenLevels();
		var rt = Find("LevelsContainer").GetComponent<RectTransform>();
		Assert.Null(Find("btn_Previous"));
		// Three Nexts from the first page reach the last page, at -2400, where Next is gone.
		Play("click btn_Next", "click btn_Next", "click btn_Next", "wait 0.1");
		Assert.Equal(-2400, rt.anchoredPosition.x);
		Assert.Null(Find("btn_Next"));
		Play("click btn_Previous", "wait 0.1");
		Assert.Equal(-1600, rt.anchoredPosition.x);
		Assert.NotNull(Find("btn_Next"));
	}

	// The level's kind and its target (prey to catch) are set when it is chosen.
	[Theory]
	[InlineData(1, Constants.LevelType.HUMAN_KILLING, 1)]
	[InlineData(7, Constants.LevelType.ANIMAL_KILLING, 1)]
	public void ALevelsKindAndTargetAreSetWhenItIsChosen(int level, Constants.LevelType type, int target)
	{
		// With all 24 unlocked, any level can be chosen. Level 7 is an animal level.
		OpenLevels(levels: 24);
		Play("click btn_Level" + level, "wait 1");
		Assert.Equal(level - 1, UserPrefs.currentLevel);
		Assert.Equal(type, Constants.currentLevelType);
		Assert.Equal(target, Variables.currentMissionCount);
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
	}

	[Fact]
	public void TheStoreAndBackReturnToTheLevelsAndBackAgainToTheSelection()
	{
		OpenLevels();
		// Back from the store returns to the level list, and a second Back goes to player
		// selection.
		Play("click btn_Store", "wait 0.5");
		Assert.Equal(GameManager.GameState.STORE, State());
		Assert.Null(Tagged("LevelSelectionMenu"));
		Play("click btn_Back", "wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.NotNull(Tagged("LevelSelectionMenu"));
		Play("click btn_Back", "wait 0.5");
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		Assert.Null(Tagged("LevelSelectionMenu"));
		Assert.NotNull(Tagged("PlayerSelectionMenu"));
	}
}

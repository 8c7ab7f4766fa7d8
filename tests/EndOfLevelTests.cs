using UnityEngine;
using UnityEngine.UI;
using Xunit;
using S = GameManager.GameState;

// The level complete and level failed popups, the skip rules, pause and the back key.
public class EndOfLevelTests : InLevelTest
{
	// The win pays 50 coins, unlocks level 2 (saved), freezes the HUD; Next plays level 2.
	[Fact]
	public void LevelCompleteRewardsUnlocksAndNextPlaysLevelTwo()
	{
		EnterLevel(1);
		Win();
		Assert.Equal(50, UserPrefs.totalCoins);
		Assert.StartsWith("2", PlayerPrefs.GetString("unlockLevelsArrays"));
		Assert.False(Interactable("btn_pause"));
		Assert.Null(Find("btn_Leaderboard"));
		Play("click btn_Next", "wait 1");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.Equal("2", Label("lbl_PreyCount"));
		Assert.Equal(3f, Player().position.x);
		Assert.True(Interactable("btn_pause"));
	}

	// Retry replays the level (a replay unlocks nothing more), the third win offers rate-us first, home goes to the menu.
	[Fact]
	public void RetryReplaysTheThirdWinOffersRateUsAndHomeGoesToTheMenu()
	{
		EnterLevel(1);
		Win();
		Play("click btn_Retry", "wait 1");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Equal(0, UserPrefs.currentLevel);
		Assert.Equal(1, Variables.currentMissionCount);
		Win();
		Assert.Equal(2, UserPrefs.unlockLevelsArrays[0]);
		Assert.Equal(100, UserPrefs.totalCoins);
		Play("click btn_Retry", "wait 1", "touch Mouth Person", "wait 6.5");
		Assert.Equal(S.RATEUS, State());
		Assert.NotNull(Find("LevelRateUs(Clone)"));
		Play("click btn_Never", "wait 0.1");
		Assert.Equal(S.LEVELCOMPLETE, State());
		Assert.NotNull(Find("LevelComplete(Clone)"));
		Play("click btn_Home", "wait 1");
		Assert.Equal(S.MAINMENU, State());
		Assert.NotNull(Find("btn_PlayMM"));
		Assert.Equal(150, UserPrefs.totalCoins);
	}

	// The last level unlocks nothing and has no working Next.
	[Fact]
	public void LastLevelHasNoNext()
	{
		EnterLevel(24, 24);
		Variables.currentMissionCount = 1;
		Win();
		Assert.Equal(24, UserPrefs.unlockLevelsArrays[0]);
		var next = Find("btn_Next").GetComponent<Button>();
		Assert.False(next.interactable);
		Assert.False(next.GetComponent<Image>().enabled);
	}

	// After a fail, Retry plays the level again with full health (and it stays in play); Home goes to the menu.
	[Fact]
	public void LevelFailedRetryPlaysAgainAndHomeGoesToTheMenu()
	{
		EnterLevel(1);
		Starve();
		Play("click btn_Retry", "wait 2");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Equal(0, UserPrefs.currentLevel);
		Assert.True(Bar("img_HealthBar").fillAmount > 0.9f);
		Starve();
		Play("click btn_Home", "wait 1");
		Assert.Equal(S.MAINMENU, State());
		Assert.NotNull(Find("btn_PlayMM"));
	}

	// Close takes the fail popup away.
	[Fact]
	public void CloseTakesTheFailPopupAway()
	{
		EnterLevel(1);
		Starve();
		Play("click btn_Close", "wait 0.1");
		Assert.Null(Find("LevelFail(Clone)"));
	}

	// Skip with the next level unlocked plays it for free.
	[Fact]
	public void SkipPlaysAnUnlockedNextLevelForFree()
	{
		EnterLevel(1, unlocked: 2);
		Starve();
		Play("click btn_Skip", "wait 2");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.Equal(2, Variables.currentMissionCount);
		Assert.Equal(0, UserPrefs.totalCoins);
		Assert.Null(Find("LevelFail(Clone)"));
	}

	// With the next level locked, Skip offers it for 50 coins, or sends a player short of 50 to the out-of-coins popup.
	[Theory]
	[InlineData(50, S.LEVELSKIP, "LevelSkip(Clone)")]
	[InlineData(49, S.OUTOFCOINS, "LevelOutOfCoins(Clone)")]
	public void SkipOfferNeedsFiftyCoins(int coins, S expected, string popup)
	{
		EnterLevel(1, coins: coins);
		Starve();
		Play("click btn_Skip", "wait 0.5");
		Assert.Equal(expected, State());
		Assert.NotNull(Find(popup));
		Assert.Null(Find("LevelFail(Clone)"));
	}

	// The store from the out-of-coins popup of a failed level: Back (the button or the key) returns to one fail popup.
	[Theory]
	[InlineData("click btn_Back")]
	[InlineData("key Escape")]
	public void TheStoreFromAFailedLevelGoesBackToItsPopup(string back)
	{
		EnterLevel(1);
		Starve();
		Play("click btn_Skip", "wait 0.1", "click btn_Store", "wait 0.5");
		Assert.Equal(S.STORE, State());
		Assert.Null(Find("LevelFail(Clone)"));
		Play(back, "wait 0.5");
		Assert.Equal(S.LEVELFAIL, State());
		Assert.Single(StandIn.Objects, g => g != null && g.name == "LevelFail(Clone)");
		Assert.Null(Find("StoreMenu(Clone)"));
		Assert.Null(Find("MainMenu(Clone)"));
	}

	// Taking the offer pays 50 coins, unlocks the next level and plays it.
	[Fact]
	public void SkipOfferPaysFiftyAndPlaysTheNextLevel()
	{
		EnterLevel(1, coins: 60);
		Starve();
		Play("click btn_Skip", "wait 0.5", "click btn_Skip", "wait 2");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Equal(10, UserPrefs.totalCoins);
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.StartsWith("2", PlayerPrefs.GetString("unlockLevelsArrays"));
		Assert.Equal("2", Label("lbl_PreyCount"));
	}

	// Skip on the last level of the last episode goes back to the menu.
	[Fact]
	public void SkipOnTheLastLevelGoesToTheMenu()
	{
		EnterLevel(24, 24, coins: 100);
		Starve();
		Play("click btn_Skip", "wait 1");
		Assert.Equal(S.MAINMENU, State());
		Assert.Equal(100, UserPrefs.totalCoins);
		Assert.Equal(23, UserPrefs.currentLevel);
	}

	// Pause freezes the HUD, the joystick and the health drain; resume frees them.
	[Fact]
	public void PauseFreezesTheLevelAndResumeFreesIt()
	{
		EnterLevel(1);
		Play("click btn_pause", "wait 0.1");
		Assert.Equal(S.PAUSEMENU, State());
		Assert.NotNull(Find("LevelExit(Clone)"));
		Assert.NotNull(Find("PopupBackground"));
		Assert.Contains("not interactable", Play("click btn_run"));
		float health = Bar("img_HealthBar").fillAmount;
		Play("stick 0 1", "wait 1");
		Assert.Equal(health, Bar("img_HealthBar").fillAmount);
		Assert.True(Player().position.z < 0.2f);
		Play("click btn_Resume", "wait 0.1");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Null(Find("LevelExit(Clone)"));
		Play("stick 0 1", "click btn_run", "wait 1");
		Assert.True(Player().position.z > 5);
	}

	// Restart plays the level again with its kind and whole target; Home goes to the main menu.
	[Fact]
	public void PauseRestartResetsTheTargetAndHomeGoesToTheMenu()
	{
		EnterLevel(4, 4);
		Play("touch Mouth Person", "wait 0.5");
		Assert.Equal(3, Variables.currentMissionCount);
		Play("click btn_pause", "wait 0.1", "click btn_Restart", "wait 1");
		Assert.Equal(S.GAMEPLAY, State());
		Assert.Equal(Constants.LevelType.HUMAN_KILLING, Constants.currentLevelType);
		Assert.Equal(4, Variables.currentMissionCount);
		Assert.Equal("4", Label("lbl_PreyCount"));
		Assert.NotNull(Find("Person"));
		Play("click btn_pause", "wait 0.1", "click btn_Home", "wait 1");
		Assert.Equal(S.MAINMENU, State());
		Assert.NotNull(Find("btn_PlayMM"));
	}

	static string Popup(S state)
	{
		switch (state)
		{
			case S.PAUSEMENU: return "LevelExit(Clone)";
			case S.LEVELCOMPLETE: return "LevelComplete(Clone)";
			case S.LEVELFAIL: return "LevelFail(Clone)";
			case S.OUTOFCOINS: return "LevelOutOfCoins(Clone)";
			case S.LEVELSKIP: return "LevelSkip(Clone)";
			default: return null;
		}
	}

	// The back key: play pauses, pause resumes, out-of-coins goes back to the fail popup, the end popups stay.
	[Theory]
	[InlineData(S.GAMEPLAY, S.PAUSEMENU)]
	[InlineData(S.PAUSEMENU, S.GAMEPLAY)]
	[InlineData(S.LEVELCOMPLETE, S.LEVELCOMPLETE)]
	[InlineData(S.LEVELFAIL, S.LEVELFAIL)]
	[InlineData(S.OUTOFCOINS, S.LEVELFAIL)]
	[InlineData(S.LEVELSKIP, S.LEVELSKIP)]
	public void BackKeyInEachStateOfALevel(S from, S to)
	{
		EnterLevel(1, coins: from == S.LEVELSKIP ? 50 : 0);
		if (from == S.PAUSEMENU) Play("click btn_pause", "wait 0.1");
		if (from == S.LEVELCOMPLETE) Win();
		if (from == S.LEVELFAIL || from == S.OUTOFCOINS || from == S.LEVELSKIP) Starve();
		if (from == S.OUTOFCOINS || from == S.LEVELSKIP) Play("click btn_Skip", "wait 0.1");
		Assert.Equal(from, State());
		Play("key Escape", "wait 0.1");
		Assert.Equal(to, State());
		if (Popup(to) != null) Assert.NotNull(Find(Popup(to)));
		if (from != to && Popup(from) != null) Assert.Null(Find(Popup(from)));
		if (to == S.GAMEPLAY) Assert.True(Interactable("btn_run"));
	}
}

/*
 * Tests the main menu, settings, store and popups by clicking through the host and checking
 * GameState, tagged objects, UserPrefs and the records kept by StandIn and StoreManager. MenuTest
 * supplies the shared helpers. LaunchWith writes saved progress to PlayerPrefs and then restarts,
 * so the launch reads that progress. Pressable applies the same rule as the host's click. Child
 * uses Transform.Find, so it also reaches inactive children such as a Lock icon. Tagged returns
 * null for a closed popup.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Shared by the menu-side tests: saved progress before a launch, and what the player sees.
public abstract class MenuTest : GameTest
{
	// A player whose saved progress holds these coins, gems and unlocked levels starts the game.
	protected void LaunchWith(int coins = 0, int gems = 0, int levels = 1)
	{
		// Levels are saved as a string of the count; for example, levels 6 is stored as "6".
		// FreshProcess must follow these writes, or UserPrefs keeps the old values.
		PlayerPrefs.SetInt("totalCoins", coins);
		PlayerPrefs.SetInt("totalGems", gems);
		PlayerPrefs.SetString("unlockLevelsArrays", levels.ToString());
		FreshProcess();
		Launch();
	}

	protected static GameObject Child(string parent, string path)
	{
		// Transform.Find also returns inactive children, so the activeSelf checks on Lock can see
		// false. The parent itself must be active to be found.
		return Find(parent).transform.Find(path).gameObject;
	}

	protected static CanvasGroup Group(GameObject go)
	{
		return go.GetComponent<CanvasGroup>();
	}

	// As the host's click: interactable and not hidden by its CanvasGroup.
	protected static bool Pressable(string name)
	{
		var go = Find(name);
		var cg = Group(go);
		// && binds tighter than ||. A missing CanvasGroup therefore counts as not hiding the
		// button; otherwise the group must be both interactable and raycast-blocking.
		return go.GetComponent<Selectable>().interactable && (cg == null || cg.interactable && cg.blocksRaycasts);
	}

	protected static string Label(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	protected static GameObject Tagged(string tag)
	{
		// FindWithTag returns null when no active object has the tag. The tests use that null to
		// mean a menu or popup is closed.
		return GameObject.FindWithTag(tag);
	}
}

// The main menu, and the settings and the popups SubMenusListener handles.
public class MenuTests : MenuTest
{
	[Fact]
	public void PlayOpensTheCharacterSelectionAndFliesTheCameraToThePlayers()
	{
		Launch();
		Play("click btn_PlayMM", "wait 1");
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		Assert.Equal(GameManager.GameMode.CAREER, Variables._gameMode);
		Assert.NotNull(Tagged("PlayerSelectionMenu"));
		Assert.Null(Tagged("MainMenu"));
		Assert.False(Find("MainMenuPlayer").GetComponent<TranslateObject>().enabled);
		// After a further 2.5 s the camera must be within 0.1 of pos1.
		Play("wait 2.5");
		Assert.True(Vector3.Distance(Find("pos1").transform.position, Find("Main Camera").transform.position) < 0.1f);
	}

	[Fact]
	public void MassacreStaysLockedBelowSixLevelsAndOpensAPopupThatCloses()
	{
		// Five levels is below the threshold. The click opens a popup, but the state stays
		// MAINMENU.
		LaunchWith(levels: 5);
		Assert.True(Child("Massacre Mode", "Lock").activeSelf);
		Play("click Massacre Mode", "wait 0.5");
		Assert.Equal(GameManager.GameState.MAINMENU, State());
		Assert.NotNull(Tagged("MassacreModePopup"));
		Assert.Null(Tagged("PlayerSelectionMenu"));
		Play("click btn_Close", "wait 0.5");
		Assert.Null(Tagged("MassacreModePopup"));
		Assert.NotNull(Find("btn_PlayMM"));
	}

	[Fact]
	public void MassacreOpensAtSixLevelsAndPlaysALevelWithoutATarget()
	{
		LaunchWith(levels: 6);
		Assert.False(Child("Massacre Mode", "Lock").activeSelf);
		Play("click Massacre Mode", "wait 1");
		Assert.Equal(GameManager.GameMode.MASSACRE, Variables._gameMode);
		Assert.Equal(GameManager.GameState.PLAYERSELECTIONMENU, State());
		Play("click btn_Play", "wait 1", "click btn_Level3", "wait 2");
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
		// Massacre mode still loads scene 1 but sets no mission count.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Variables.currentMissionCount);
	}

	[Fact]
	public void SocialLinksStartHiddenAndTheLeaderboardAsksTheService()
	{
		Launch();
		Assert.Null(Find("btn_Facebook"));
		Assert.Null(Find("btn_Twitter"));
		Assert.Null(Find("btn_MoreGames"));
		// The count is compared as a change from the value read before the click.
		int shown = Social.LeaderboardUIShown;
		Play("click btn_Leaderboard", "wait 0.2");
		Assert.Equal(shown + 1, Social.LeaderboardUIShown);
		// The selection menu's own Twitter button opens the page and marks the player.
		Play("click btn_PlayMM", "wait 1", "click btn_Twitter", "wait 0.2");
		// Single requires exactly one opened URL.
		Assert.Single(StandIn.OpenedUrls);
		Assert.True(UserPrefs.isTwitterAnnouncer);
	}

	[Fact]
	public void TheSceneryComesAliveAfterThreeSeconds()
	{
		Launch();
		var player = Find("MainMenuPlayer");
		var cam = Find("Main Camera").transform.position;
		var z = player.transform.position.z;
		// Nothing moves in the first 2 s. By 4 s the player walks and the camera has moved in x.
		// By 7 s the mermaid swims.
		Play("wait 2");
		Assert.Equal(z, player.transform.position.z);
		Play("wait 2");
		Assert.True(player.transform.position.z > z);
		Assert.True(player.GetComponent<Animator>().GetBool("IsWalk"));
		Assert.True(Find("Main Camera").transform.position.x > cam.x);
		Play("wait 3");
		Assert.True(Find("MainMenuMermaid").GetComponent<Animator>().GetBool("IsSwim"));
	}

	// Every second return home from the pause menu asks for a rating over the main menu; an answer stays there.
	[Fact]
	public void RateUsOverTheMainMenuGoesBackToIt()
	{
		Launch();
		// Each pass enters level 1 and goes home from pause. The second return home brings up
		// RATEUS.
		for (int i = 0; i < 2; i++)
			Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level1", "wait 4", "click btn_pause", "wait 0.1", "click btn_Home", "wait 1");
		Assert.Equal(GameManager.GameState.RATEUS, State());
		Play("click btn_Later", "wait 0.5");
		Assert.Equal(GameManager.GameState.MAINMENU, State());
		Assert.Null(Tagged("RateUs"));
		Assert.Null(Tagged("LevelComplete"));
		// No level was finished, so the unlocked count stays 1.
		Assert.Equal(1, UserPrefs.unlockLevelsArrays[0]);
	}

	[Fact]
	public void SettingsTurnSoundOffAndOnOpenPrivacyRestoreAndClose()
	{
		Launch();
		var sound = Object.FindObjectOfType<SoundManager>();
		Play("click btn_Settings", "wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELSETTINGS, State());
		Assert.NotNull(Tagged("LevelSettings"));
		Play("click btn_SoundOff", "wait 0.2");
		Assert.False(UserPrefs.isSound);
		// The default of 1 means a missing key would fail here instead of passing as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));
		Assert.True(sound.musicSource.mute && sound.effectSource.mute);
		Play("click btn_SoundOn", "wait 0.2");
		Assert.True(UserPrefs.isSound);
		Assert.False(sound.musicSource.mute);
		Play("click btn_Privacy", "click btn_Restore", "wait 0.2");
		Assert.Equal(new[] { Constants.PRIVACY_LINK }, StandIn.OpenedUrls.ToArray());
		Assert.Equal(1, StoreManager.Restores);
		Play("click btn_Close", "wait 0.2");
		Assert.Null(Tagged("LevelSettings"));
		Assert.Equal(GameManager.GameState.MAINMENU, State());
	}

	[Fact]
	public void TheBackKeyClosesTheSettingsAndTheyOpenAndCloseAgain()
	{
		Launch();
		Play("click btn_Settings", "wait 0.5", "key Escape", "wait 0.2");
		Assert.Null(Tagged("LevelSettings"));
		Assert.Equal(GameManager.GameState.MAINMENU, State());
		Play("click btn_Settings", "wait 0.5", "click btn_Close", "wait 0.5");
		Assert.Null(Tagged("LevelSettings"));
		Assert.Equal(GameManager.GameState.MAINMENU, State());
	}

	[Fact]
	public void OutOfCoinsOffersTheStoreInPlaceOfTheLevelSelection()
	{
		// 49 coins are not enough for level 2 here. Back from the store returns to the level
		// selection, not to the main menu.
		LaunchWith(coins: 49);
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level2", "wait 0.5");
		Assert.Equal(GameManager.GameState.OUTOFCOINS, State());
		Assert.NotNull(Tagged("LevelOutOfCoins"));
		Play("click btn_Store", "wait 0.5");
		Assert.Equal(GameManager.GameState.STORE, State());
		Assert.Null(Tagged("LevelOutOfCoins"));
		Assert.Null(Tagged("LevelSelectionMenu"));
		Play("click btn_Back", "wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.NotNull(Tagged("LevelSelectionMenu"));
		Assert.Null(Tagged("StoreMenu"));
	}

	[Fact]
	public void OutOfCoinsCloseGoesBackToTheLevelSelection()
	{
		// With 0 coins, Close returns to the level selection and unlocks nothing.
		LaunchWith(coins: 0);
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level2", "wait 0.5", "click btn_Close", "wait 0.5");
		Assert.Null(Tagged("LevelOutOfCoins"));
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.Equal(1, UserPrefs.unlockLevelsArrays[0]);
	}

	// UnlockAllLevels: nothing in the menus opens it, so the test opens its state from the level selection.
	[Fact]
	public void UnlockAllLevelsPays499AndOpensEveryLevel()
	{
		LaunchWith(coins: 600);
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1");
		// The state is set directly from the level selection menu. 600 − 499 leaves 101 coins, and
		// all 24 levels open.
		GameManager.Instance.ChangeState(GameManager.GameState.UNLOCKALLLEVELS);
		Play("click btn_Unlock", "wait 0.5");
		Assert.Equal(101, UserPrefs.totalCoins);
		Assert.Equal(24, UserPrefs.unlockLevelsArrays[0]);
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, State());
		Assert.Null(Tagged("UnlockAllLevels"));
		// Pressable checks both the Selectable and any CanvasGroup on the level button.
		Assert.True(Pressable("btn_Level24"));
		Assert.False(Child("btn_Level24", "Lock").activeSelf);
	}
}

/*
 * Drives the level selection screen for the current episode. On start it loads saved progress,
 * enables buttons up to and including the first locked level, and pages the levels grid forward to
 * where the player left off. Paging shifts the grid container's anchored x by 800 per step, tracks
 * the page in arrowCount, and toggles the arrow buttons at the ends. A level click records the
 * level and sets the mission type and target count. It then either advances the menu for an
 * unlocked level or offers the first locked one for coins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionMenuListener:MonoBehaviour
{

	/// <summary>
	/// Indexed by zero-based level number; checkLevelStatus needs at least
	/// Constants.levelsPerEpisode entries.
	/// </summary>
	public Button[] levelButtons;
	public GameObject nextArrow, previousArrow, levelsContainer;
	public Text coins;

	/// <summary>
	/// Page index, 0 on the first page; NextOnCLick stops at 3.
	/// </summary>
	private int arrowCount;
	/// <summary>
	/// Pixels the container moves per page.
	/// </summary>
	private float gridMovingFactor;





	void  Start()
	{
		// Progress must be loaded before checkLevelStatus reads the unlock counts.
		UserPrefs.Load ();
		checkLevelStatus ();
		// Both values are set before setCurrentLevelScreen, which pages through NextOnCLick and
		// relies on them. The automatic paging also runs NextOnCLick's sound and ad calls.
		arrowCount = 0;
		gridMovingFactor = 800;
		previousArrow.SetActive (false);
		setCurrentLevelScreen ();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Jumps to the page holding the highest unlocked level of the current episode, six levels per
	/// page: 13 unlocked gives two next-page moves.
	/// </summary>
	void setCurrentLevelScreen() {
		if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] > 6) {
			NextOnCLick ();
		}
		if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] > 12) {
			NextOnCLick ();
		}
		if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] > 18) {
			NextOnCLick ();
		}
	}

	/// <summary>
	/// levelNumber is zero-based. With 4 unlocked, levels 0 to 3 open the next menu, level 4 leads
	/// to the unlock offer, and higher numbers do nothing.
	/// </summary>
	public  void  onLevelBtnClick(int levelNumber)
	{
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		UserPrefs.currentLevel = levelNumber;

		SingeltonBase<GAManager>.Instance.LogDesignEvent("LevelSelectionMenu:Level" + UserPrefs.currentLevel);

		// Runs before the lock check, so the mission type and count change even when the click
		// only leads to the unlock offer.
		setMissionType();
		if (UserPrefs.currentLevel < UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1]) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Levels:EP" + UserPrefs.currentEpisode + ":Lvl#" + UserPrefs.currentLevel);
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();

		} else if (levelNumber == UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1]) {
			UnlockCurrentLevel ();
		}
	}

	public  void  onBackBtnClick()
	{
		SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu ();
	}

	public  void  onStoreBtnClick()
	{
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Levels:CoinsStore");
		// The menu is destroyed and unused assets freed before switching to the store state.
		Destroy (GameObject.FindGameObjectWithTag ("LevelSelectionMenu"));
		Resources.UnloadUnusedAssets ();
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
	}

	public void NextOnCLick() {
		Debug.Log ("dev--LevelSelectionMenuListener--下一页");
		MyAdvertisementManager.OnShowNativeAds(3);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);

		// Moves at most to page 3, and leaving page 2 hides the next arrow to mark the last page.
		// Example: from page 1 the container x drops by 800 and arrowCount becomes 2.
		if (arrowCount < 3) {
			if (arrowCount == 2) {
				nextArrow.SetActive (false);
			}
			previousArrow.SetActive (true);
			arrowCount = arrowCount + 1;
			RectTransform rt = levelsContainer.GetComponent<RectTransform> ();
			rt.anchoredPosition = new Vector2 (rt.anchoredPosition.x - gridMovingFactor, 0);
		}
	}

	public void PreviousOnCLick () {
		Debug.Log ("dev--LevelSelectionMenuListener--上一页");
		MyAdvertisementManager.OnShowNativeAds(3);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		// Mirrors NextOnCLick: each step adds 800 to the container x, and leaving page 1 hides the
		// previous arrow.
		if (arrowCount >= 0) {
			if (arrowCount == 1) {
				previousArrow.SetActive (false);
			}
			nextArrow.SetActive (true);
			arrowCount = arrowCount - 1;
			RectTransform rt = levelsContainer.GetComponent<RectTransform> ();
			rt.anchoredPosition = new Vector2 (rt.anchoredPosition.x + gridMovingFactor, 0);
		}
	}

	void setMissionType () {
		// Massacre mode has no mission target, so the count is zeroed and the level type is left
		// as it was.
		if (Variables._gameMode.Equals (GameManager.GameMode.MASSACRE)) {
			Variables.currentMissionCount = 0;
			return;
		}

		// Levels 0 to 23 all fall into the human-killing list or the animal-killing list below, so
		// boat destruction applies only to numbers outside that range.
		if (UserPrefs.currentLevel == 0 || UserPrefs.currentLevel == 1 || UserPrefs.currentLevel == 2 || 
			UserPrefs.currentLevel == 3 || UserPrefs.currentLevel == 4 || UserPrefs.currentLevel == 5 ||
			UserPrefs.currentLevel == 9 || UserPrefs.currentLevel == 11 || UserPrefs.currentLevel == 13 || 
			UserPrefs.currentLevel == 15 || UserPrefs.currentLevel == 16 || UserPrefs.currentLevel == 17 || 
			UserPrefs.currentLevel == 18 || UserPrefs.currentLevel == 21 || UserPrefs.currentLevel == 22 || 
			UserPrefs.currentLevel == 23) 
		{
			Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
		} else if (UserPrefs.currentLevel == 6 || UserPrefs.currentLevel == 7 || UserPrefs.currentLevel == 8 || 
			UserPrefs.currentLevel == 10 || UserPrefs.currentLevel == 12 || UserPrefs.currentLevel == 14 || 
			UserPrefs.currentLevel == 20 || UserPrefs.currentLevel == 19) 
		{
			Constants.currentLevelType = Constants.LevelType.ANIMAL_KILLING;
		} else {
			Constants.currentLevelType = Constants.LevelType.BOAT_DESTRUCTION;
		}
		// The target table is indexed by episode, which is one-based (hence the minus one), and by
		// zero-based level.
		Variables.currentMissionCount = Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
	}

	void checkLevelStatus ()
	{
		updateCoins ();
		// Every level below the unlock count is made clickable and has its first child hidden.
		for (int i = 0; i < UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1]; i++) {
			levelButtons [i].interactable = true;
			levelButtons [i].transform.GetChild (0).gameObject.SetActive (false);
		}

		// From the unlock count on, the first such level stays clickable so it can be bought, the
		// rest are disabled, and all show their first child. Example: with 4 unlocked, buttons 0
		// to 4 are enabled and the child shows from button 4 to the last.
		for (int i = UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1]; i < Constants.levelsPerEpisode; i++) {
			if (i == UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1]) {
				levelButtons [i].interactable = true;
			} else {
				levelButtons [i].interactable = false;
			}
			levelButtons [i].transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	void UnlockAllLevel () {
		// Needs 499 coins to enter the unlock-all state, otherwise the out-of-coins state. No
		// coins are deducted here.
		if (UserPrefs.totalCoins >= 499) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.UNLOCKALLLEVELS);
		} else {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCOINS);
		}
	}

	void UnlockCurrentLevel() {
		// A balance of 50 or more enters the locked-level unlock state. The coins are not spent in
		// this method.
		if (UserPrefs.totalCoins >= 50) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOCKEDLEVELUNLOCK);
		} else {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCOINS);
		}
	}

	void updateCoins () 	{
		coins.text = UserPrefs.totalCoins.ToString();
	}
}

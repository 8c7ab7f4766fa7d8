using UnityEngine;

/// <summary>
/// Opens the popup of a game state from Resources/uGUIMenus, over a background that the popups
/// showing it ask for.
/// </summary>
public class SubMenuManager : SingeltonBase<SubMenuManager> {

	// The dim backdrop behind popups, hidden at each state change.
	public GameObject background;

	public void SwitchMenu(GameManager.GameState state) {
		if (background != null) {
			background.SetActive (false);
		}
		string popup = null;
		switch (state) {
		case GameManager.GameState.PAUSEMENU:
			popup = "LevelExit";
			break;
		case GameManager.GameState.LEVELCOMPLETE:
			popup = "LevelComplete";
			break;
		case GameManager.GameState.LEVELFAIL:
			popup = "LevelFail";
			break;
		case GameManager.GameState.RATEUS:
			popup = "LevelRateUs";
			break;
		case GameManager.GameState.OUTOFCOINS:
			popup = "LevelOutOfCoins";
			break;
		case GameManager.GameState.LEVELSETTINGS:
			popup = "LevelSettings";
			break;
		case GameManager.GameState.LOCKEDLEVELUNLOCK:
			popup = "LockedLevelSkip";
			break;
		case GameManager.GameState.LEVELSKIP:
			popup = "LevelSkip";
			break;
		case GameManager.GameState.UNLOCKALLLEVELS:
			popup = "UnlockAllLevels";
			break;
		case GameManager.GameState.EPISODEUNLOCK:
			popup = "LevelUnlockEpisode";
			break;
		case GameManager.GameState.STORE:
			popup = "StoreMenu";
			break;
		}
		if (popup != null) {
			Instantiate (Resources.Load ("uGUIMenus/" + popup));
		}
	}

	public void EnableBackground() {
		if (background != null) {
			background.SetActive (true);
		}
	}
}

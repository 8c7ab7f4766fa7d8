using UnityEngine;

/// <summary>
/// Click handling of the popups that have no listener of their own. The popup is the button's
/// root, known by its tag; the button by its name.
/// </summary>
public class SubMenusListener {

	public void myOnClick (GameObject button) {
		GameObject popup = button.transform.root.gameObject;
		switch (popup.tag) {
		case "LevelSettings":
			OnSettingsClick (button.name, popup);
			break;
		case "LevelOutOfCoins":
			if (button.name.Equals ("btn_Store")) {
				OpenStore (popup);
			} else if (button.name.Equals ("btn_Close")) {
				Close (popup);
			}
			break;
		case "LevelSkip":
			if (button.name.Equals ("btn_Skip")) {
				SkipLevel (popup);
			} else if (button.name.Equals ("btn_Close")) {
				Close (popup);
			}
			break;
		case "UnlockAllLevels":
			if (button.name.Equals ("btn_Unlock")) {
				UnlockAllLevels (popup);
			} else if (button.name.Equals ("btn_Close")) {
				Close (popup);
			}
			break;
		case "MassacreModePopup":
			// Opened over the main menu without a state of its own.
			if (button.name.Equals ("btn_Close")) {
				GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
				Object.Destroy (popup);
				Resources.UnloadUnusedAssets ();
			}
			break;
		}
	}

	void OnSettingsClick (string buttonName, GameObject popup) {
		if (buttonName.Equals ("btn_SoundOn")) {
			UserPrefs.isSound = true;
			UserPrefs.Save ();
			SoundManager.Instance.UnMuteMusic ();
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		} else if (buttonName.Equals ("btn_SoundOff")) {
			// The click is heard before the sound goes off.
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			UserPrefs.isSound = false;
			UserPrefs.Save ();
			SoundManager.Instance.MuteMusic ();
		} else if (buttonName.Equals ("btn_Privacy")) {
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			Application.OpenURL (Constants.PRIVACY_LINK);
		} else if (buttonName.Equals ("btn_Consent")) {
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			// Only players in Europe are asked for consent.
			if (GDPRManager.Instance.CanShowConsentDialogue ()) {
				GDPRManager.Instance.ShowConsetPanel ();
			}
		} else if (buttonName.Equals ("btn_Restore")) {
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			Variables.isBtnRestoreSource = true;
			GameManager.Instance.Restore ();
		} else if (buttonName.Equals ("btn_Close")) {
			Close (popup);
		}
	}

	// Closes the popup and goes back to the state it was opened from.
	void Close (GameObject popup) {
		Object.Destroy (popup);
		Resources.UnloadUnusedAssets ();
		GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.Instance.GetPreviousGameState ());
	}

	/// <summary>
	/// The store replaces the popup and the screen below it: the level selection, or the failed
	/// level's popup that restoring its state reopens. The state the popup came from is restored
	/// first, so the store's back button returns there.
	/// </summary>
	void OpenStore (GameObject popup) {
		GameManager.Instance.ChangeState (GameManager.Instance.GetPreviousGameState ());
		Object.Destroy (popup);
		Object.Destroy (GameObject.FindWithTag ("LevelSelectionMenu") ?? GameObject.FindWithTag ("LevelFail"));
		Resources.UnloadUnusedAssets ();
		GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
	}

	/// <summary>
	/// Pays for the level after the failed one, unlocks it and plays it.
	/// </summary>
	void SkipLevel (GameObject popup) {
		GameManager.Instance.SubtractCoins (Constants.COINS_TO_SKIP_LEVEL);
		UserPrefs.currentLevel++;
		if (UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] < UserPrefs.currentLevel + 1) {
			UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] = UserPrefs.currentLevel + 1;
		}
		UserPrefs.Save ();
		SetMissionType ();
		Object.Destroy (popup);
		Resources.UnloadUnusedAssets ();
		GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
		MenuManager.Instance.StartCoroutine (MenuManager.Instance.LoadScene (0.0f));
	}

	void UnlockAllLevels (GameObject popup) {
		GameManager.Instance.SubtractCoins (499);
		UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] = Constants.levelsPerEpisode;
		UserPrefs.Save ();
		Object.Destroy (popup);
		Object.Destroy (GameObject.FindGameObjectWithTag ("LevelSelectionMenu"));
		Resources.UnloadUnusedAssets ();
		GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
		MenuManager.Instance.StartMenu ();
	}

	// The level type and prey count of currentLevel, as the level selection sets them.
	void SetMissionType () {
		if (Variables._gameMode.Equals (GameManager.GameMode.MASSACRE)) {
			Variables.currentMissionCount = 0;
			return;
		}
		int[] animalLevels = {6, 7, 8, 10, 12, 14, 19, 20};
		if (System.Array.IndexOf (animalLevels, UserPrefs.currentLevel) >= 0) {
			Constants.currentLevelType = Constants.LevelType.ANIMAL_KILLING;
		} else {
			Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
		}
		Variables.currentMissionCount = Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
	}
}

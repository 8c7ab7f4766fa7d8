/*
 * Runs the level-failed screen. Start calls the Android activity's FailfullVideo, stops the health
 * bar, logs a career failure and mutes music. Home and Retry show the HUD's loading image, destroy
 * the LevelFail panel, and load either the menu or the same level. Skip resumes play and hands off
 * to ShowSkipMenu. If the next level is already unlocked, ShowSkipMenu moves on for free.
 * Otherwise it opens the skip or out-of-coins state based on a 50-coin check, or, at an episode's
 * end, offers the skip only while the next episode is still locked.
 */
using UnityEngine;

public class LevelFailListener : MonoBehaviour {
	/// <summary>
	/// Set in Start by name; Home, Retry and Skip all resume through its PauseResume.
	/// </summary>
	GameObject manager;

	void Start () {
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity").Call<string> ("FailfullVideo", new object[]{ 0 });
		Debug.Log ("lordetec--LevelFailListener--Start");
		manager = GameObject.Find ("Manager");
		// The failed level's health bar stops draining, so its HUD cannot fail the level loaded next.
		Variables.isPlayerHealthBarShowing = false;

		if (Variables._gameMode.Equals (GameManager.GameMode.CAREER)) {
			// Only career failures are logged, tagged with the level index.
			GAManager.Instance.LogDesignEvent ("GamePlay:LevelFailed" + UserPrefs.currentLevel);
		}

		if (UserPrefs.isSound) {
			SoundManager.Instance.muteMusicExceptEffectSource ();
		}
	}

	public void onHomeBtnClick() {
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}
		AdsManager.Instance.ShowMopubAdOnLevelEnd ();
		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;
		// The loading image is shown only if the Hud has an EventHandler, but a Hud-tagged object
		// must exist or the lookup fails.
		if (GameObject.FindWithTag("Hud").GetComponent<EventHandler>()) {
			GameObject.FindWithTag("Hud").GetComponent<EventHandler>().LoadingImage.SetActive(true);

		}
		Destroy (GameObject.FindWithTag("LevelFail"));
		Resources.UnloadUnusedAssets();
		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
		Application.LoadLevel("MenuScene");
	}

	public void onRetryBtnClick() {
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}
		AdsManager.Instance.ShowMopubAdOnLevelEnd ();
		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;

		if (GameObject.FindWithTag("Hud").GetComponent<EventHandler>()) {
			GameObject.FindWithTag("Hud").GetComponent<EventHandler>().LoadingImage.SetActive(true);

		}
		Destroy (GameObject.FindWithTag("LevelFail"));
		// Retry also removes the Hud before the reload, unlike Home.
		Destroy (GameObject.FindWithTag("Hud"));
		Resources.UnloadUnusedAssets();
		// Recomputes the target for the same level before the LOADING state and the coroutine
		// load.
		setMissionType ();
		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOADING);
		StartCoroutine(MenuManager.Instance.LoadScene(1.0f));
	}

	public void onSkipBtnClick() {
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}

		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;

		ShowSkipMenu ();
	}

	public void onCloseBtnClick() {
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}

		// Close restores time and sound and removes the panel, but does not call resumeGame.
		Time.timeScale = 1;
		Destroy (GameObject.FindWithTag("LevelFail"));
		Resources.UnloadUnusedAssets();
	}
	private void ShowSkipMenu(){
		// if this is the last level
		if (UserPrefs.currentLevel + 1 >= Constants.levelsPerEpisode) {
			// if there are more episodes remaining
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length && !UserPrefs.episodeUnlockArray [UserPrefs.currentEpisode]) {
				GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSKIP);
			}
			// if it is the last level - last episode
			else {
				// Also reached when the next episode is already unlocked, not only after the last
				// episode.
				GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
				Application.LoadLevel("MenuScene");
			}
		}
		// if the next level is not locked (it is unlocked)
		else if(UserPrefs.currentLevel + 1 < UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1]){
			// The next level is already open, so the skip is free; for example, currentLevel 2
			// with an unlock count of 5 gives 3 < 5.
			NextLevel ();
		}
		else{

			Destroy (GameObject.FindGameObjectWithTag("LevelFail"));
			Resources.UnloadUnusedAssets();

			// Only checks for at least 50 coins to choose between the skip and out-of-coins
			// states; no coins are deducted here.
			if (UserPrefs.totalCoins >= 50) {
				GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LEVELSKIP);
			}
			else{
				GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.OUTOFCOINS);
			}
		}
	}
	private void NextLevel()	{
		// Within an episode it moves up one level and loads it without saving. At the episode's
		// end it opens the next episode, resets to level 0, saves, and hands off to LevelOfNextEp.
		// After the last episode it returns to the menu.
		if (UserPrefs.currentLevel + 1 >= Constants.levelsPerEpisode) {

			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length) {
				UserPrefs.episodeUnlockArray [UserPrefs.currentEpisode] = true;
				UserPrefs.currentEpisode++;
				UserPrefs.currentLevel = 0;
				UserPrefs.Save();
				LevelOfNextEp ();
			}
			else{
				GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
				Application.LoadLevel("MenuScene");
			}
		}
		else{
			UserPrefs.currentLevel++;

			setMissionType ();
			Resources.UnloadUnusedAssets();
			GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
			StartCoroutine(MenuManager.Instance.LoadScene(0.0f));
		}
	}

	private void LevelOfNextEp()
	{
		// Increments currentLevel without the upper bound used by the level-complete copy, then
		// picks vehicle selection or gameplay.
		UserPrefs.currentLevel++;
		if (MenuManager.Instance.isVehicleMenuPresent) {
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
			Application.LoadLevel ("MenuScene");
		} else {
			Resources.UnloadUnusedAssets ();
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
			StartCoroutine (MenuManager.Instance.LoadScene (0.0f));
		}
	}

	/// <summary>
	/// Marks the next episode as open and sets the unlock counts to 6 for this episode and 1 for
	/// the next, but only once currentLevel has reached Constants.levelsPerEpisode.
	/// </summary>
	private void UnlockNextEpisode()
	{
		if (UserPrefs.currentLevel >= Constants.levelsPerEpisode) {
			Debug.Log ("Next Episode Unlocked");
			// The Length check keeps index currentEpisode, the next episode's 0-based slot, inside
			// both arrays.
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length) {
				UserPrefs.episodeUnlockArray [UserPrefs.currentEpisode] = true;
				UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] = 6;
				UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode] = 1;
				UserPrefs.Save ();
			}
		}
	}
	private void setMissionType()
	{
		if (Variables._gameMode.Equals (GameManager.GameMode.MASSACRE)) {
			Variables.currentMissionCount = 0;
			return;
		}
		if(UserPrefs.currentLevel == 0 ||
			UserPrefs.currentLevel == 1 ||
			UserPrefs.currentLevel == 2 ||
			UserPrefs.currentLevel == 3 ||
			UserPrefs.currentLevel == 4 ||
			UserPrefs.currentLevel == 5 ||
			UserPrefs.currentLevel == 9 ||
			UserPrefs.currentLevel == 11 ||
			UserPrefs.currentLevel == 13 ||
			UserPrefs.currentLevel == 15 ||
			UserPrefs.currentLevel == 16 ||
			UserPrefs.currentLevel == 17 ||
			UserPrefs.currentLevel == 18 ||
			UserPrefs.currentLevel == 21 ||
			UserPrefs.currentLevel == 22 ||
			UserPrefs.currentLevel == 23){
			Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
		}
		else if(UserPrefs.currentLevel == 6 ||
			UserPrefs.currentLevel == 7 ||
			UserPrefs.currentLevel == 8 ||
			UserPrefs.currentLevel == 10 ||
			UserPrefs.currentLevel == 12 ||
			UserPrefs.currentLevel == 14 ||
			UserPrefs.currentLevel == 20 ||
			UserPrefs.currentLevel == 19){
			Constants.currentLevelType = Constants.LevelType.ANIMAL_KILLING;
		}
		else {
			Constants.currentLevelType = Constants.LevelType.BOAT_DESTRUCTION;
		}
		// Reads the table at the 1-based episode minus one and the level index; both must be in
		// range or the lookup throws.
		Variables.currentMissionCount = Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1,UserPrefs.currentLevel];
	}

}

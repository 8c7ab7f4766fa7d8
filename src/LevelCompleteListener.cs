/*
 * Runs the level-complete screen. Start calls into the Android activity, sets up the buttons and
 * score display for the game mode, raises the episode's unlocked-level count, logs analytics, and
 * freezes HUD input. The button handlers undo that pause and either load the menu, reload the
 * current level, or move on through NextLevel. All of them share static state in UserPrefs,
 * Variables and Constants. setMissionType must run after currentLevel and currentEpisode have
 * their final values and before the scene load starts, because it reads both to pick the level
 * type and mission count.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleteListener : MonoBehaviour {
	/// <summary>
	/// Found by name in Start; every button handler calls PauseResume on it, so a scene without an
	/// object named "Manager" breaks them.
	/// </summary>
	GameObject manager;

	public Button btnNext;

	public GameObject btnLeaderboard;

	public GameObject levelCompleteTitle;

	public Text megaKillsText;

	void Start()
	{
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		// Calls the current Android activity's CompletefullVideo method with one int argument and
		// ignores the returned string; this path depends on the Android player.
		unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity").Call<string> ("CompletefullVideo", new object[]{ 0 });
		Debug.Log ("LevelCompleteListener--Start--闯关成功");
		Debug.Log ("lordetec--LevelCompleteListener--Start");
		// In Massacre the score is missions times 150, for example 4 missions gives 600. It is
		// shown, stored as leaderboardKills and saved, and only the leaderboard button stays
		// visible.
		if (Variables._gameMode.Equals (GameManager.GameMode.MASSACRE)) {
			btnNext.gameObject.SetActive (false);
			levelCompleteTitle.SetActive (false);
			megaKillsText.text = "超级\n 袭击分数=" + Variables.currentMissionCount * 150;
			UserPrefs.leaderboardKills = Variables.currentMissionCount * 150;
			UserPrefs.Save ();
		} else {
			btnNext.gameObject.SetActive (true);
			btnLeaderboard.SetActive (false);
		}

		manager = GameObject.Find ("Manager");

		// Unlocks one more level only when the player has just beaten the highest unlocked level
		// and it is not the episode's last. For example, in episode 1 at currentLevel 3 with a
		// count of 4, the count becomes 5; replaying level 1 with a count of 5 changes nothing.
		// currentEpisode is 1-based, hence the minus one. This also runs in Massacre mode.
		if (UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] == UserPrefs.currentLevel+1 && UserPrefs.currentLevel < Constants.levelsPerEpisode - 1) {
			UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1]++;
		}
		UserPrefs.Save ();

		if (Variables._gameMode.Equals (GameManager.GameMode.CAREER)) {
			GAManager.Instance.LogDesignEvent ("GamePlay:LevelComplete" + UserPrefs.currentLevel);
		} else if (Variables._gameMode.Equals (GameManager.GameMode.MASSACRE)) {
			GAManager.Instance.LogDesignEvent ("GamePlay:MassacreModeCompleted");
		}

		// Turns off the run, pause and camera buttons (clicks and raycasts) and the joystick so
		// the HUD cannot be used behind this screen; every handler calls resumeGame to reverse it.
		PauseResume._instance.btn_run.GetComponent<CanvasGroup> ().interactable = false;
		PauseResume._instance.btn_run.GetComponent<CanvasGroup> ().blocksRaycasts = false;
		PauseResume._instance.btn_pause.GetComponent<CanvasGroup> ().interactable = false;
		PauseResume._instance.btn_pause.GetComponent<CanvasGroup> ().blocksRaycasts = false;
		PauseResume._instance.btn_Camera.GetComponent<CanvasGroup> ().interactable = false;
		PauseResume._instance.btn_Camera.GetComponent<CanvasGroup> ().blocksRaycasts = false;
		PauseResume._instance.joyStick.pause = true;
		Variables.isPaused = true;

		// Level index 23 gets a hidden, non-clickable Next button; NextLevel likewise stops
		// incrementing at 23.
		if (UserPrefs.currentLevel == 23) {
			btnNext.GetComponent<Image>().enabled=false;
			btnNext.interactable = false;
		}

		// Music is muted only when sound is on, and every handler unmutes under the same check, so
		// the two stay paired.
		if (UserPrefs.isSound) {
			SoundManager.Instance.muteMusicExceptEffectSource ();
		}
	}

	public void onHomeBtnClick() {
		Debug.Log ("LevelCompleteListener--onHomeBtnClick--闯关成功后返回主页按钮");
		// The home path plays a full-screen video through AdsMananger; the retry and next paths
		// use its plaque call instead, and all three also call AdsManager's level-end ad.
		AdsMananger.Instance.playerFullVideo (null,"",AdsMananger.VIDEO_TYPE_INDEX.VIDEO_INDEX0);
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}

		// The game is resumed and time scale reset to 1 before the synchronous menu load, so the
		// menu does not start with a paused clock.
		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;
		AdsManager.Instance.ShowMopubAdOnLevelEnd ();
		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
		Application.LoadLevel("MenuScene");
	}

	public void onRetryBtnClick() {
		AdsMananger.Instance.playPlaqueAds (null,"",AdsMananger.PLAQUE_TYPE_INDEX.PLAQUE_INDEX0);
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}

		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;
		AdsManager.Instance.ShowMopubAdOnLevelEnd ();
		// Recomputes the mission for the unchanged currentLevel so the reloaded level starts with
		// a fresh target count.
		setMissionType ();

		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOADING);
		StartCoroutine(MenuManager.Instance.LoadScene(1.0f));
	}

	public void onNextBtnClick() {
		AdsMananger.Instance.playPlaqueAds (null,"",AdsMananger.PLAQUE_TYPE_INDEX.PLAQUE_INDEX0);
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}

		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;
		AdsManager.Instance.ShowMopubAdOnLevelEnd ();
		// The Loading overlay is spawned from Resources and the scene's Radar disabled before
		// NextLevel picks and loads the target; FindObjectOfType needs a Radar in the scene.
		GameObject go = GameObject.Instantiate(Resources.Load("uGUIMenus/Loading")) as GameObject;

		FindObjectOfType<Radar>().enabled = false;

		NextLevel();
	}

	/// <summary>
	/// Only unmutes and resumes; it neither loads a scene nor removes this screen.
	/// </summary>
	public void onCloseBtnClick() {
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}

		manager.GetComponent<PauseResume> ().resumeGame ();
		Time.timeScale = 1;

	}
	/// <summary>
	/// Within an episode it moves to the next level, never past index 23. At the episode's end it
	/// unlocks the next episode, moves to its level 0 and saves, as long as one exists. After the
	/// last episode it returns to the menu.
	/// </summary>
	private void NextLevel()	{
		if (UserPrefs.currentLevel + 1 < Constants.levelsPerEpisode) {

			if(UserPrefs.currentLevel < 23){
				UserPrefs.currentLevel ++;
			}

			setMissionType ();
			Resources.UnloadUnusedAssets();
			GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
			StartCoroutine(MenuManager.Instance.LoadScene(0.0f));
		}
		else{
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length) {
				// currentEpisode is 1-based, so indexing with it addresses the next episode's
				// slot; the Length check keeps that index in range.
				UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				UserPrefs.currentEpisode++;
				UserPrefs.currentLevel = 0;
				UserPrefs.Save();
				setMissionType ();
				Resources.UnloadUnusedAssets();
				GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
				StartCoroutine(MenuManager.Instance.LoadScene(0.0f));
			}
			else{
				GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
				Application.LoadLevel("MenuScene");
			}
		}
	}

	/// <summary>
	/// Advances the level unless it is already the episode's last, then goes to vehicle selection
	/// if that menu exists, otherwise straight into gameplay.
	/// </summary>
	private void LevelOfNextEp()
	{
		if(UserPrefs.currentLevel<(Constants.levelsPerEpisode-1)){
			UserPrefs.currentLevel++;
		}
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
	/// Acts only once currentLevel has reached levelsPerEpisode. It then opens the next episode and
	/// writes 6 and 1 as the unlock counts of this episode and the next.
	/// </summary>
	private void UnlockNextEpisode()
	{
		if (UserPrefs.currentLevel >= Constants.levelsPerEpisode) {
			Debug.Log ("Next Episode Unlocked");
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length) {
				UserPrefs.episodeUnlockArray [UserPrefs.currentEpisode] = true;
				UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] = 6;
				UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode] = 1;
				UserPrefs.Save ();
			}
		}
	}

	/// <summary>
	/// Massacre clears the mission count and skips the table lookup. Otherwise the two lists
	/// together cover every index from 0 to 23, so BOAT_DESTRUCTION is only chosen for values
	/// outside that range.
	/// </summary>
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
		// The row is the 1-based episode minus one and the column the level index; for example,
		// episode 2 level 7 reads [1,7]. Both indices must fall inside the table.
		Variables.currentMissionCount = Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1,UserPrefs.currentLevel];
		Debug.Log ("lordetec--游戏成功--SetMissionType--："+Constants.currentLevelType+"任务数量："+Variables.currentMissionCount+"当前关卡："+UserPrefs.currentLevel);
	}
		
	// Massacre only (the button is hidden in career): sends the saved score, then shows the board.
	// Needs a Config in the scene.
	public void LeaderBoard(){
		Config config = FindObjectOfType<Config> ();
		config.UpdateScore ();
		config.ShowLeaderBoard ();
	}
}

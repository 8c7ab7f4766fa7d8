/*
 * Runs the in-game pause menu, with the same script on several buttons and behaviour chosen by the
 * GameObject's name. Start freezes HUD input and mutes music. BtnOnClick restores time and sound,
 * then resumes play, restarts GamePlayScene or returns to the menu. Each path removes the
 * LevelExit-tagged panel. Its setMissionType is a separate copy of the mapping used on the
 * level-complete and level-fail screens, so a change to level types must be made in each copy.
 */
using UnityEngine;

public class LevelExitListener : MonoBehaviour {
	GameObject manager;

	void Start () {
		manager = GameObject.Find ("Manager");

		// Only the Cancel button's instance turns the submenu background on.
		if (gameObject.name.Equals ("btn_Cancel")) {
			SubMenuManager.Instance.EnableBackground();
		}
		Debug.Log ("暂停名字=" + gameObject.name);

		// Start runs for each button carrying this script, so each instance applies the same pause
		// settings again.
		Variables.isPaused = true;
		Debug.Log ("LevelExitListener--暂停");
		PauseResume._instance.btn_run.GetComponent<CanvasGroup> ().interactable = false;
		PauseResume._instance.btn_run.GetComponent<CanvasGroup> ().blocksRaycasts = false;
		PauseResume._instance.btn_pause.GetComponent<CanvasGroup> ().interactable = false;
		PauseResume._instance.btn_pause.GetComponent<CanvasGroup> ().blocksRaycasts = false;
		PauseResume._instance.btn_Camera.GetComponent<CanvasGroup> ().interactable = false;
		PauseResume._instance.btn_Camera.GetComponent<CanvasGroup> ().blocksRaycasts = false;
		PauseResume._instance.joyStick.pause = true;
		Variables.isPaused = true;
		if (UserPrefs.isSound) {
			SoundManager.Instance.muteMusicExceptEffectSource ();
		}
	}

	public void BtnOnClick()
	{
		Time.timeScale = 1.0f;
		if (UserPrefs.isSound) {
			SoundManager.Instance.UnMuteMusic ();
		}
		// when the pause menu item is clicked.
		if(name.Equals("btn_Resume") || name.Equals("btn_Cancel")){
			Debug.Log ("talvelix-LevelExitListener--BtnOnClick--取消暂停");
			// Resume clears the pause flag, removes the panel, returns to the GAMEPLAY state and
			// lets PauseResume re-enable the HUD.
			Variables.isPaused = false;
			Destroy(GameObject.FindWithTag("LevelExit"));
			Resources.UnloadUnusedAssets();
			GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
			manager.GetComponent<PauseResume>().resumeGame();
		}
		else if(name.Equals("btn_Restart")){
			Debug.Log ("talvelix-LevelExitListener--BtnOnClick这里是重新开始");
			AdsManager.Instance.ShowMopubAdOnLevelEnd ();
			GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
			manager.GetComponent<PauseResume>().resumeGame();
			Variables.isPaused = false;
			Destroy(GameObject.FindWithTag("LevelExit"));
			Resources.UnloadUnusedAssets();
			// Code after LoadLevel still runs in this call, so the state change and the mission
			// reset for the same level happen before the new scene begins.
			Application.LoadLevel("GamePlayScene");

			GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
			setMissionType();
		}
		else if(name.Equals("btn_Home")){
			AdsManager.Instance.ShowMopubAdOnLevelEnd ();
			Variables.isPaused = false;
			Destroy(GameObject.FindWithTag("LevelExit"));
			manager.GetComponent<PauseResume>().resumeGame();
			// Home first switches to the NONE sound state, stops everything on the Hud's
			// EventHandler (a Hud-tagged object must exist), loads the menu, and then sets the
			// MAINMENU state with a click sound.
			GameManager.Instance.ChangeState(GameManager.SoundState.NONE);
			
			GameObject.FindWithTag("Hud").GetComponent<EventHandler>().StopEverything();
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("MenuScene");
			GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
		}
	}

	/// <summary>
	/// Same level-to-type mapping as the other screens: Massacre zeroes the count, and any index
	/// outside 0–23 becomes BOAT_DESTRUCTION.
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
		Variables.currentMissionCount = Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
	}
}

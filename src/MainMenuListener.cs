/*
 * Shares click and animation behaviour among main menu buttons, each instance branching on its
 * GameObject's name. The play button pulses its scale in Update, and each return from the pause
 * menu counts toward a rate prompt. Play and Massacre set the game mode, switch to vehicle
 * selection and fly the camera to a preset position. Massacre needs six unlocked levels in the
 * first episode, otherwise it shows a popup. The social and more-games buttons are hidden at
 * start.
 */
using System;
using System.Collections;
using UnityEngine;


public class MainMenuListener :  MonoBehaviour {

	private static bool isDisable = false;
	GameObject[] lionsArray;
	PlayerSelectionCamera  moveCamera;
	private bool isPlayButton = false;
	private Vector3 targetScale;

	void  Start()
	{
		if(this.gameObject.name.Equals("btn_PlayMM")){
			isPlayButton = true;
			targetScale = new Vector3(1.2f, 1.2f, 1.2f);
			// Every second arrival from the pause menu raises the rate prompt. Example: the count
			// goes to 1, then 2 triggers RATEUS and resets it to 0.
			if(SingeltonBase<GameManager>.Instance.GetPreviousGameState() == GameManager.GameState.PAUSEMENU) {
				Variables.rateCount ++;
				if (Variables.rateCount >= 2) {
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.RATEUS);
					Variables.rateCount = 0;
				}	
			} 
		}else if (this.name.Equals("Massacre Mode")){
			// With at least six levels unlocked in episode one, the Massacre button's first child
			// is hidden.
			if(UserPrefs.unlockLevelsArrays[0] >= 6) {
				this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
		}

		// Deactivated and scaled to zero so these buttons stay out of view.
		if (this.name.Equals("btn_Facebook") || this.name.Equals("btn_Twitter") || this.name.Equals("btn_MoreGames")) {
			this.gameObject.SetActive (false);
			this.transform.localScale = Vector3.zero;
		}
	}

	void  MoveCamera()
	{
		// Tweens the main camera to pos1 over 3 seconds while facing the first child of
		// MenuPlayers, then turns off the camera's TranslateObject. Needs objects named
		// MenuPlayers, pos1 and Main Camera in the scene.
		Hashtable hash = new Hashtable();
		
		hash.Add("time", 3);
		hash.Add("axis", "x");
		hash.Add("looktarget", GameObject.Find("MenuPlayers").transform.GetChild(0).position);
		hash.Add("position", GameObject.Find("pos1").transform.position);
		
		iTween.MoveTo(GameObject.Find("Main Camera"), hash);

		GameObject.Find ("Main Camera").GetComponent<TranslateObject> ().enabled = false;
	}

	public void  BtnOnClick()
	{
		if (this.name.Equals("btn_PlayMM")){
			// The mode is set before the menu switch, so level selection's setMissionType later
			// sees CAREER.
			Variables._gameMode = GameManager.GameMode.CAREER;
			SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Play");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.VEHICLESELECTIONMENU);
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
			GameObject.Find ("MainMenuPlayer").GetComponent<TranslateObject> ().enabled = false;
			MoveCamera ();
		}else if (this.name.Equals("Massacre Mode")){
			Debug.Log ("dev--MainMenuListener--屠杀按钮");
			MyAdvertisementManager.OnShowNativeAds(3);
			// Same rule as in Start: with fewer than six levels in episode one, the popup prefab
			// loads instead of the mode switch.
			if (UserPrefs.unlockLevelsArrays [0] >= 6) {
				SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Massacre");
				MoveCamera ();
				Variables._gameMode = GameManager.GameMode.MASSACRE;
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.VEHICLESELECTIONMENU);
				SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
			} else {
				Instantiate(Resources.Load("uGUIMenus/MassacreModePopup"));
			}
		}else if (this.name.Equals("btn_Settings")){
            // Requests an ad through AdsMananger before the settings state is entered.
            AdsMananger.Instance.playPlaqueAds(null, "", AdsMananger.PLAQUE_TYPE_INDEX.PLAQUE_INDEX0);
			Debug.Log("dbg--MainMenuListener--BtnOnClick--设置按钮");
			SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Settings");
			ShowSettingMenu();
		}
	}

	public void ShowFacebook () {
		// The fan flag is set as soon as the page is requested.
		UserPrefs.isFbFan = true;
		Application.OpenURL ("http://www.facebook.com/000000000000000");
	}

	public void ShowTwitter () {
		UserPrefs.isTwitterAnnouncer = true;
		Application.OpenURL ("http://www.twitter.com/Brilaro");
	}

	public void ShowSettingMenu() {
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSETTINGS);
	}

	public void MoreGames () {
		// Picks the store link by the build flag.
		if (UserPrefs.isAmazonBuild) {
			Application.OpenURL ("amzn://apps/android?s=com.brilaro");
		} else {
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		}
	}

	public void DisableSignInButton() {
		// Only the more-games button hides itself, and only once the player is signed in.
		if (UserPrefs.isGoogleSignedIn && this.gameObject.name.Equals ("btn_MoreGames")) {
			this.gameObject.SetActive(false);
		}
	}

	// Needs a Config in the scene.
	public void LeaderBoard () {
		FindObjectOfType<Config> ().ShowLeaderBoard ();
	}

	
	void  Update ()
	{
		// Lerps toward the target at rate 3 per second and flips the target near each end, so the
		// scale swings between about 1.0 and 1.2. Example: once x passes 1.19, the target becomes
		// 1.
		if (isPlayButton) {
			GetComponent<RectTransform> ().localScale = Vector3.Lerp (GetComponent<RectTransform> ().localScale, targetScale, Time.deltaTime * 3);
			if (GetComponent<RectTransform> ().localScale.x > 1.19f) {
				targetScale = new Vector3 (1f, 1f, 1f);
			}
			if (GetComponent<RectTransform> ().localScale.x < 1.01f) {
				targetScale = new Vector3 (1.2f, 1.2f, 1.2f);
			}
		}
	}
}

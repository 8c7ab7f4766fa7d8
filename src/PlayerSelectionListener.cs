/*
 * Controls the character selection menu, where one component sits on several buttons and branches
 * on its object's name. Start gathers the coin label, stat bar panels, unlock button and lock
 * group from the scene. It creates the Referrer object from Resources if none is tagged, then
 * calls SetStats for the saved player. SetStats shows or hides the unlock and lock groups by the
 * player's unlock flag and resets the stat bars. Play only proceeds for an unlocked player.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelectionListener : MonoBehaviour {

	private static bool isDisable = false;
	GameObject moreGamesLabel, levelLabel, coinsLabel;
	GameObject[] lionsArray;
	PlayerSelectionCamera  moveCamera;
	CanvasGroup unlockCG;
	CanvasGroup lockCG;
	GameObject healthBarPanel, attackBarPanel, wolfPrice, wolfName, wolfDesc, unlockBtn;

	ReferenceScript references;

	void Start() {
		moveCamera = Camera.main.GetComponent<PlayerSelectionCamera> ();
		// The canvas renders through the main camera.
		gameObject.GetComponent<Canvas> ().worldCamera = Camera.main;
		// Only the unlock button hides itself here; SetStats at the end of Start sets the final
		// visibility on every instance.
		if (this.gameObject.name.Equals ("btn_Unlock")) {
			unlockCG = this.GetComponent<CanvasGroup>();
			unlockCG.alpha = 0;
			unlockCG.interactable = false;
			unlockCG.blocksRaycasts = false;
		} 

		coinsLabel = GameObject.FindWithTag ("lbl_CoinsSelectionMenu");
		coinsLabel.GetComponent<Text>().text = UserPrefs.totalCoins.ToString ();

		attackBarPanel = GameObject.Find ("AttackBarPanel");
		healthBarPanel = GameObject.Find ("HealthBarPanel");
		unlockBtn = GameObject.Find ("btn_Unlock");
		wolfPrice = GameObject.FindWithTag ("lbl_WolfPrice");
		wolfName = GameObject.FindWithTag ("WolfName");
		wolfDesc = GameObject.FindWithTag ("lbl_WolfDescription");
		// Reuses a tagged Referrer or instantiates one from Resources; references supplies the bar
		// sprites in SetStats.
		if (GameObject.FindWithTag ("Referrer") == null) {
			GameObject r = (GameObject) Instantiate (Resources.Load ("Referrer"));
			references = r.GetComponent<ReferenceScript> ();
		} else {
			references = GameObject.FindWithTag ("Referrer").GetComponent<ReferenceScript> ();
		}
		// Both groups must be found before SetStats, which writes to them.
		unlockCG = unlockBtn.GetComponent<CanvasGroup>();
		lockCG = GameObject.FindWithTag ("lock_SelectionMenu").GetComponent<CanvasGroup> ();
		SetStats (UserPrefs.playerID);
	}
	
	public  void BtnOnClick()
	{
		Debug.Log ("PlayerSelectionListener--按钮" + this.gameObject.name);
		Debug.Log (this);
		if (this.name.Equals("btn_Play")) {
			// A click on Play for a locked player returns without sound or menu change.
			if (!UserPrefs.playerUnlockArray [UserPrefs.playerID]) {
				return;
			}
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Play");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE);
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
		} else if (this.name.Equals("btn_Back")) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE);
			SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu ();
		} else if (this.name.Equals("btn_Store")) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Store");
			// Like the level menu, this menu is destroyed and assets are freed before entering the
			// store state.
			Destroy (GameObject.FindWithTag ("PlayerSelectionMenu"));
			Resources.UnloadUnusedAssets ();
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);

		} else if (this.name.Equals("btn_Unlock")) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		} 
	}

	void PurchasePackage(int requiredCoins) {
	}

	/// <summary>
	/// index is a player ID into UserPrefs.playerUnlockArray. For an unlocked player both groups
	/// are hidden and unclickable; for a locked one both are shown and clickable.
	/// </summary>
	public void SetStats(int index) {
		if (UserPrefs.playerUnlockArray [index]) {
			unlockCG.alpha = 0;
			unlockCG.interactable = false;
			unlockCG.blocksRaycasts = false;
			lockCG.alpha = 0;
			lockCG.interactable = false;
			lockCG.blocksRaycasts = false;
		} else {
			unlockCG.alpha = 1;
			unlockCG.interactable = true;
			unlockCG.blocksRaycasts = true;
			lockCG.alpha = 1;
			lockCG.interactable = true;
			lockCG.blocksRaycasts = true;
		}
		// All ten attack segments and all ten health segments, found by suffixes 1 to 10, get the
		// "disable" sprite.
		for(int i = 1; i <= 10; i ++) {
			attackBarPanel.transform.Find("WolfAttackbar_"+i).gameObject.GetComponent<Image>().sprite = references.GetSprite("disable");	
		}

		for(int i = 1; i <= 10; i ++) {
			healthBarPanel.transform.Find("WolfHealthbar_"+i).gameObject.GetComponent<Image>().sprite = references.GetSprite("disable");	
		}
	}

	void UpdateCoins() {
		// Refreshes the coin label from the saved total.
		coinsLabel.GetComponent <Text>().text = UserPrefs.totalCoins.ToString ();
	}
}

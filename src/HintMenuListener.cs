/*
 * Handles the hint purchase popup, where one handler serves several buttons and branches on the
 * clicked object's name. Buying trades 2 gems for 3 hints, saves, and refreshes the tagged hint
 * counter label. Without enough gems it starts a store package purchase instead. Cancel and No
 * play the click sound and call Close.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HintMenuListener : MonoBehaviour {

	private GameObject hintCounter;

	void Start () {
		// Looked up once on start; BtnOnClick writes the new hint total into this label's Text.
		hintCounter = GameObject.FindWithTag ("lbl_HintCount");
	}

	public void BtnOnClick () {
		if (this.name.Equals ("btn_Buy")) {
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
			// Example: 5 gems and 1 hint become 3 gems and 4 hints.
			if (UserPrefs.totalGems >= 2) {
				UserPrefs.totalGems = UserPrefs.totalGems - 2;
				UserPrefs.hints = UserPrefs.hints + 3;
				UserPrefs.Save ();
				hintCounter.GetComponent<Text> ().text = UserPrefs.hints.ToString ();
				Close ();
			} else {
				SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.mermaid.coins6500");
			}
		}else if (this.name.Equals ("btn_Cancel") || this.name.Equals ("btn_No")){
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
			Close ();
		}
	}
	
	/// <summary>
	/// Picks a package by the first threshold the amount fits under. Example: 30 fails the checks
	/// at 0 and 8 and buys the package tested at 35.
	/// </summary>
	void PurchasePackage (int requiredCoins)  {
		if (requiredCoins <= 0) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("android.test.purchased");
		} else if (requiredCoins <= 8) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins2500gems8");
		} else if (requiredCoins <= 0) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins6500");
		} else if (requiredCoins <= 35) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.gems35");
		} else if (requiredCoins <= 45) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins7500gems45");
		} else if (requiredCoins <= 45) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.vgpseatreasure");
		}
	}

	void Close() {
		Resources.UnloadUnusedAssets ();
	}
}

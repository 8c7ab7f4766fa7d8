/*
 * Serves the store menu: each package button, told apart by its object's name, asks GameManager to
 * buy one store package. Back closes the store through MenuManager. Start and UpdateCoinsGems
 * write the saved coin and gem totals into the tagged labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StoreMenuListener : MonoBehaviour {

	GameObject coinsLabel, gemsLabel, PurchasePanel;

	void Start() {
		coinsLabel = GameObject.FindWithTag ("lbl_CoinsStoreMenu");
		coinsLabel.GetComponent<Text>().text = UserPrefs.totalCoins.ToString ();
		gemsLabel = GameObject.FindWithTag ("lbl_GemsStoreMenu");
		gemsLabel.GetComponent<Text> ().text = UserPrefs.totalGems.ToString ();
	}

	public  void BtnOnClick() {
		if (this.name.Equals("btn_Package1")) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("android.test.purchased");
		} else if (this.name.Equals("btn_Package2")) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins2500gems8");
		} else if (this.name.Equals("btn_Package3")) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins6500");
		} else if (this.name.Equals("btn_Package4")) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.gems35");
		} else if (this.name.Equals("btn_Package5")) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins7500gems45");
		} else if (this.name.Equals ("btn_Back")) {
			SingeltonBase<MenuManager>.Instance.CloseStore ();
		}


	}

	public void Removeads () {
		// Turns ads off in saved preferences and saves the flag at once.
		UserPrefs.isIgnoreAds = true;
		UserPrefs.Save ();
	}

	public void UpdateCoinsGems() {
		// Start must have run first so both label references are set.
		coinsLabel.GetComponent <Text>().text  = UserPrefs.totalCoins.ToString ();
		gemsLabel.GetComponent<Text> ().text = UserPrefs.totalGems.ToString ();
	}
}

/*
 * Handles the popup for buying more of a depleted spell, chosen by Variables.depletedSpellID. Each
 * purchase costs 1 gem and 250 coins: ID 0 adds 3 fire spells and ID 1 adds 2 thunder spells. The
 * HUD labels then refresh and the popup destroys itself. With too little currency a store package
 * purchase starts and the popup stays open.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SpellMenuController : MonoBehaviour
{
	public Text spellName, spellCurrencyCost;

	void Start() {

	}

	public void onBuyClick() {
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		// Any other ID only plays the click sound.
		if (Variables.depletedSpellID.Equals (0)) {
			if (UserPrefs.totalGems >= 1 && UserPrefs.totalCoins >= 250) {
				UserPrefs.totalGems = UserPrefs.totalGems - 1;
				UserPrefs.totalCoins = UserPrefs.totalCoins - 250;
				UserPrefs.fireSpellCounter = UserPrefs.fireSpellCounter + 3;
				UserPrefs.Save ();
				// Needs a Hud-tagged object with an EventHandler so the new counts show.
				GameObject.FindWithTag ("Hud").GetComponent<EventHandler> ().UpdateLabels ();
				Close ();
			} else {
				SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins2500gems8");
			}	
		} else if (Variables.depletedSpellID.Equals (1)) {
			if (UserPrefs.totalGems >= 1 && UserPrefs.totalCoins >= 250) {
				UserPrefs.totalGems = UserPrefs.totalGems - 1;
				UserPrefs.totalCoins = UserPrefs.totalCoins - 250;
				UserPrefs.thunderSpellCounter = UserPrefs.thunderSpellCounter + 2;
				UserPrefs.Save ();
				GameObject.FindWithTag ("Hud").GetComponent<EventHandler> ().UpdateLabels ();
				Close ();
			} else {
				SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins2500gems8");
			}
		}
	}

	public void onCancelClick() {
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		Close();
	}

	void Close() {
		// Frees unused assets, then destroys the popup's GameObject.
		Resources.UnloadUnusedAssets();
		Destroy (this.gameObject);
	}
}

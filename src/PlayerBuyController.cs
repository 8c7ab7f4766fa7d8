using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the PlayerSelectionMenu root: play or unlock for the chosen player (UserPrefs.playerID),
/// its price while locked, and the coin total. Uses the menu's objects PlayerSelectionListener
/// finds: btn_Play and btn_Unlock by name, the lock overlay and labels by tag.
/// </summary>
public class PlayerBuyController : MonoBehaviour {

	/// <summary>
	/// An unlocked player shows btn_Play; a locked one shows btn_Unlock and the lock overlay.
	/// </summary>
	public void setButtonsStatus() {
		bool unlocked = UserPrefs.playerUnlockArray [UserPrefs.playerID];
		setGroup (GameObject.Find ("btn_Play").GetComponent<CanvasGroup> (), unlocked);
		setGroup (GameObject.Find ("btn_Unlock").GetComponent<CanvasGroup> (), !unlocked);
		setGroup (GameObject.FindWithTag ("lock_SelectionMenu").GetComponent<CanvasGroup> (), !unlocked);
	}

	/// <summary>
	/// The price label shows Constants.PLAYER_PRICES while the player is locked and is empty once
	/// it is owned.
	/// </summary>
	public void setBuyPanel() {
		Text price = GameObject.FindWithTag ("lbl_WolfPrice").GetComponent<Text> ();
		if (UserPrefs.playerUnlockArray [UserPrefs.playerID]) {
			price.text = string.Empty;
		} else {
			price.text = Constants.PLAYER_PRICES [UserPrefs.playerID].ToString ();
		}
	}

	public void setTotalCoins() {
		GameObject.FindWithTag ("lbl_CoinsSelectionMenu").GetComponent<Text> ().text = UserPrefs.totalCoins.ToString ();
	}

	void setGroup(CanvasGroup group, bool isOn) {
		group.alpha = isOn ? 1 : 0;
		group.interactable = isOn;
		group.blocksRaycasts = isOn;
	}
}

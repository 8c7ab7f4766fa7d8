using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the PlayerSelectionMenu root, beside its PlayerBuyController: shows the chosen player
/// (UserPrefs.playerID) in front of the menu camera with its name and description.
/// </summary>
public class PlayerChoiceHandler : MonoBehaviour {

	public PlayerBuyController buyController;

	void Start() {
		setPlayerOnScreen ();
		buyController.setBuyPanel ();
		buyController.setButtonsStatus ();
		buyController.setTotalCoins ();
	}

	/// <summary>
	/// Brings the chosen child of MenuPlayers to the spot SelectionMenuHandler shows a player at
	/// and parks the others far away, then fills the WolfName and lbl_WolfDescription labels.
	/// </summary>
	public void setPlayerOnScreen() {
		Transform menuPlayers = GameObject.Find ("MenuPlayers").transform;
		for (int i = 0; i < menuPlayers.childCount; i++) {
			menuPlayers.GetChild (i).position = i == UserPrefs.playerID ? new Vector3 (0.000f, 0.700f, 1.800f) : new Vector3 (100.000f, 100.000f, 100.000f);
		}
		GameObject.FindWithTag ("WolfName").GetComponent<Text> ().text = Constants.PLAYER_NAME [UserPrefs.playerID];
		GameObject.FindWithTag ("lbl_WolfDescription").GetComponent<Text> ().text = Constants.PLAYER_DESCRIPTION [UserPrefs.playerID];
	}
}

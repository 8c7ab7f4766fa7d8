using UnityEngine;

/// <summary>
/// On the consent popup: the first click on yes or no answers GDPRManager, hides the popup and
/// lets the game run again.
/// </summary>
public class GDPRConsentConfirmation : MonoBehaviour {

	// Set by the first answer; GDPRManager.ShowConsetPanel clears it when the popup opens again.
	public bool isClickOnce;

	public void onYesBtnClick () {
		SendAnswer (true);
	}

	public void onNoBtnClick () {
		SendAnswer (false);
	}

	void SendAnswer (bool consent) {
		if (isClickOnce) {
			return;
		}
		isClickOnce = true;
		GDPRManager.Instance.SendUserConsentResponse (consent);
		gameObject.SetActive (false);
		Time.timeScale = 1;
	}
}

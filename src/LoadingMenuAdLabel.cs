/*
 * Hides the background and clears the text when ads are ignored; otherwise shows the ad-removal
 * notice.
 */
using UnityEngine;

public class LoadingMenuAdLabel : MonoBehaviour {
	public UnityEngine.UI.Text AdText;
	public GameObject labelBG;

	void Start () {
		if (UserPrefs.isIgnoreAds) { 
				labelBG.SetActive (false);
				AdText.text = string.Empty;
		} else {
			labelBG.SetActive (true);
                AdText.text = "Any Purchase will remove ads";
        }
	}
}

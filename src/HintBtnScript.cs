/*
 * Pulses the hint button with a punch-scale every five seconds and lets other code hide or show it
 * through its CanvasGroup.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintBtnScript : MonoBehaviour {

	CanvasGroup btnCG;
	void Start () {
		btnCG = gameObject.GetComponent<CanvasGroup> ();
		StartAnimating ();
	}
	
	void StartAnimating () {
		// Rescheduling itself first keeps the punch repeating every 5 seconds.
		Invoke ("StartAnimating", 5);
		iTween.PunchScale (this.gameObject, new Vector3 (1.3f, 1.3f, 1.3f), 2f);
	}

	public void HidePanel() {
		btnCG.alpha = 0;
		btnCG.interactable = false;
		btnCG.blocksRaycasts = false;
	}

	public void ShowPanel() {
		btnCG.alpha = 1;
		btnCG.interactable = true;
		btnCG.blocksRaycasts = true;
	}
}

/*
 * While startFade is set, pulses the CanvasGroup alpha between about 0.2 and 0.8; otherwise it
 * keeps it hidden.
 */
using UnityEngine;

public class FeedPlayerController : MonoBehaviour {

	CanvasGroup canvas_group;
	float fadeFactor =0.8f;
	bool fadein ,fadeout ;
	public bool startFade;
	// Use this for initialization
	void Start () {
		canvas_group = GetComponent<CanvasGroup> ();
		fadein = true;

	}
	
	// Update is called once per frame
	void Update () {

		if (startFade) {
			// fadeout starts false, so the first pulse fades in, at 0.8 alpha per second, about
			// 0.75 s per sweep.
			if (fadeout) {
				canvas_group.alpha -= Time.deltaTime * fadeFactor;
				fadein = false;
				if (canvas_group.alpha < 0.2f) {
					fadein = true;
					fadeout = false;
				}
			} else {
				canvas_group.alpha += Time.deltaTime * fadeFactor;
				fadeout = false;
				if (canvas_group.alpha > 0.8f) {
					fadeout = true;
					fadein = false;
				}
			}
		} else {
			// Clearing startFade hides the group at once, with no fade.
			canvas_group.alpha = 0;
		}
	}
}

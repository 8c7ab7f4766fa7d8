using UnityEngine;

/// <summary>
/// On the gameplay "Manager": the HUD controls that popups freeze, and their release.
/// </summary>
public class PauseResume : MonoBehaviour {

	public static PauseResume _instance;

	public GameObject btn_run, btn_pause, btn_Camera;
	public EasyMobileJoystick joyStick;

	void Awake () {
		_instance = this;
	}

	/// <summary>
	/// Makes the HUD buttons and the joystick usable again after a popup froze them.
	/// </summary>
	public void resumeGame () {
		SetButton (btn_run);
		SetButton (btn_pause);
		SetButton (btn_Camera);
		joyStick.pause = false;
		Variables.isPaused = false;
	}

	void SetButton (GameObject button) {
		CanvasGroup cg = button.GetComponent<CanvasGroup> ();
		cg.interactable = true;
		cg.blocksRaycasts = true;
	}
}

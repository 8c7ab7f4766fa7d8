/*
 * Sets up the tutorial popups for each level. It shows the chase popup once when an Enemy enters
 * this trigger on level 1 in career mode.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TutorialTrigger : MonoBehaviour {

    bool chaseTutorialShown;

    [SerializeField]
    GameObject ChasePopup;
	
    void Awake()
    {

		// GameObject.Find only finds active objects, so the popups must be active when this Awake
		// runs.
		if (UserPrefs.currentLevel!=0) {
			GameObject.Find ("JoystickPopup").SetActive (false);
		}

		if (UserPrefs.currentLevel!=1) {
			GameObject.Find ("ChaseToKill").SetActive (false);
		}

		// On level 1 the popup stays active but blank, so OnTriggerEnter can show it by turning on
		// the image and filling in the text.
		if (UserPrefs.currentLevel == 1) {
			ChasePopup = GameObject.Find ("ChaseToKill");
			ChasePopup.GetComponent<Image> ().enabled = false;
			ChasePopup.transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
		}
	}


    // Update is called once per frame
    void Update ()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if((Variables._gameMode.Equals(GameManager.GameMode.CAREER)) &&  col.gameObject.CompareTag("Enemy") && UserPrefs.currentLevel == 1 && !chaseTutorialShown)
        {
            // Set first so a second enemy entering does not show the popup or log the event again.
            chaseTutorialShown = true;
            if(ChasePopup)
            {
                ChasePopup.GetComponent<Image>().enabled = true;
				ChasePopup.transform.GetChild (0).GetComponent<Text> ().text = "追逐袭击";
            }
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial:ChaseEnabled");
        }
    }
}

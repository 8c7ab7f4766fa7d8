/*
 * Shows the mission objective as UI text and later fades it out through a CanvasGroup on the same
 * object. Start picks the text from the game mode and level type, requests an ad, and schedules
 * setStartFade five seconds later. Update sees that flag, clears it and starts the FadeTo
 * coroutine once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MissionObjectiveController : MonoBehaviour

{

    public Text mission_objective_text;



    /// <summary>
    /// Set by setStartFade and cleared by Update, so each time it is set the fade starts only once.
    /// </summary>
    bool startFade = false;



	// Use this for initialization
	void Start () {

        if(Variables._gameMode.Equals(GameManager.GameMode.CAREER))
        {
            Debug.Log("devlog--Mission--CurrentLevelType:" + Constants.currentLevelType + "当前关卡" + UserPrefs.currentLevel);


            // Animal-killing levels count animals. Every other career level type counts people.
            if (Constants.currentLevelType.Equals(Constants.LevelType.ANIMAL_KILLING))
            {
                if (Variables.currentMissionCount == 1)
                {
                    this.mission_objective_text.text = "袭击 " + Variables.currentMissionCount.ToString() + " 动物";
                }
                else
                {
                    mission_objective_text.text = "袭击 " + Variables.currentMissionCount.ToString() + " 动物";
                }
            }
            else
            {
                if (Variables.currentMissionCount == 1)
                {
                    mission_objective_text.text = "袭击 " + Variables.currentMissionCount.ToString() + " 人";
                }
                else
                {
                    mission_objective_text.text = "袭击 " + Variables.currentMissionCount.ToString() + " 人";
                }
            }

        }

        else
        {

            // Non-career modes get a fixed objective text with no count.
            mission_objective_text.text = "袭击你想袭击的人和动物.";

        }



        AdsManager.Instance.RequestForMopubAd();
        // Invoke finds setStartFade by this name string, so the two names must match.
        Invoke("setStartFade", 5f);





    }



    // Update is called once per frame

    void Update () {



        if(startFade)

        {

            startFade = false;

            StartCoroutine(FadeTo(0f, 6f));   

        }



        



    }



    void setStartFade()

    {

        startFade = true;

    }


    IEnumerator FadeTo(float aValue, float aTime)

    {

        float alpha = transform.GetComponent<CanvasGroup>().alpha;

        // Because t grows by deltaTime divided by aTime, an aTime of 6 spreads the fade over about
        // six seconds.
        for (float t = 0.0f; t < 1.0f; t += Time.deltaTime / aTime)

        {

            float newAlpha = Mathf.Lerp(alpha, aValue, t);

            transform.GetComponent<CanvasGroup>().alpha = newAlpha;

            yield return null; 
        }
    }
}

/*
 * Handles every button of the rate-us popup, and BtnOnClick branches on the name of the button
 * that carries the script. Never, Later and Cancel log an analytics event, destroy the object
 * tagged RateUs and hand back to GameManager through GoOn. Review and the star buttons schedule
 * RateUs half a second later, which opens a store page and then does the same teardown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelRateUsListener : MonoBehaviour
{
    private GameObject starsPanel;

	// Use this for initialization
	void Start ()
	{
        // Cached here because the star buttons light toggles under this panel when they are
        // clicked.
        starsPanel = GameObject.FindWithTag("StarsPanel");

        // Both flags are set as soon as a button starts, before any answer is given.
        Variables.neverRateUs = true;
        UserPrefs.isRatesUS = true;

        // Only the Never button enables the background, so the call is not repeated for every
        // button carrying this script.
        if (gameObject.name.Equals("btn_Never"))
        {
            SingeltonBase<SubMenuManager>.Instance.EnableBackground();
        }
	}

    public void BtnOnClick()
	{
        if (name.Equals("btn_Never"))
        {
            SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Never");

            Destroy(GameObject.FindWithTag("RateUs"));
            Variables.neverRateUs = true;
            UserPrefs.isRatesUS = true;
            GoOn();
		}
		else if (name.Equals("btn_Later"))
        {
            SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Later");

            Destroy(GameObject.FindWithTag("RateUs"));
            GoOn();
        }
        else if (name.Equals("btn_Cancel"))
        {
            SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Cancel");
            
            Destroy(GameObject.FindWithTag("RateUs"));
            GoOn();
        }
		else if(name.Equals("btn_Review"))
		{
            Invoke("RateUs", 0.5f);
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
		}
		else
		{
			string buttonName = name;
			
			// The star count is the last character of the name: a name ending in '4' gives 4 and
			// turns on Image1 to Image4, and a non-digit gives -1, which lights no stars.
			int starCount = (int)char.GetNumericValue(buttonName[buttonName.Length-1]);
			
			for(int i=1;i<=starCount;i++)
			{
				string imageName = "Image"+i;
                starsPanel.transform.Find(imageName).gameObject.GetComponent<Toggle>().isOn = true;
			}
            // The half-second delay leaves the lit stars visible before RateUs opens the store and
            // destroys the popup.
            Invoke("RateUs", 0.5f);
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
        }
	}

    void RateUs()
    {
        SingeltonBase<GAManager>.Instance.LogDesignEvent(("RateUS:Rate"));

        if (UserPrefs.isAmazonBuild)
        {
            Application.OpenURL("amzn://apps/android?p=com.brilaro.wild.crocodile.sim");
        }
        else
        {
            Application.OpenURL("market://details?id=com.brilaro.wild.crocodile.sim");
        }

        UserPrefs.isRatesUS = true;
        GoOn();
        Destroy(GameObject.FindWithTag("RateUs"));
        Resources.UnloadUnusedAssets();
    }

    // Rate-us opens after a won level or over the main menu (MainMenuListener); an answer goes on
    // to the level complete popup, or back to the main menu it came over.
    void GoOn()
    {
        if (SingeltonBase<GameManager>.Instance.GetPreviousGameState() == GameManager.GameState.MAINMENU)
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.MAINMENU);
        else
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
    }

    void sendRateUsCall()
    {
        Debug.Log("sendRateUsCall");        
        Application.OpenURL("market://details?id=com.brilaro.wild.crocodile.sim");
    }
}

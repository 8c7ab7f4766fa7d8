/*
 * Each star button runs BtnOnClick. The chosen count shows filled stars and hides empty ones. Half
 * a second later RateUs logs the event, opens a store page, destroys the object tagged RateUs and
 * sets LEVELCOMPLETE. Start finds FilledStars and EmptyStars by name, so both must exist when it
 * runs.
 */
using UnityEngine;
using MKGlowSystem;

public class RateUsContoller : MonoBehaviour
{
    private GameObject filledStarsPanel;
    private GameObject emptyStarsPanel;

    // Use this for initialization
    void Start()
    {
        filledStarsPanel = GameObject.Find("FilledStars");
        emptyStarsPanel = GameObject.Find("EmptyStars");
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void BtnOnClick()
    {
        string buttonName = name;

        // A name ending in '3' gives 3, so Image1 to Image3 are shown in FilledStars and hidden in
        // EmptyStars. A name not ending in a digit gives -1 and changes no stars, but RateUs is
        // still scheduled.
        int starCount = (int)char.GetNumericValue(buttonName[buttonName.Length - 1]);

        for (int i = 1; i <= starCount; i++)
        {

            string imageName = "Image" + i;

            filledStarsPanel.transform.Find(imageName).gameObject.SetActive(true);

        }

        for (int i = 1; i <= starCount; i++)
        {

            string imageName = "Image" + i;

            emptyStarsPanel.transform.Find(imageName).gameObject.SetActive(false);

        }

        Invoke("RateUs", 0.5f);
        Variables.neverRateUs = true;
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
        Destroy(GameObject.FindWithTag("RateUs"));
        Resources.UnloadUnusedAssets();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELCOMPLETE);
    }

    void sendRateUsCall()
    {
        Debug.Log("sendRateUsCall");
        Application.OpenURL("market://details?id=com.brilaro.wild.crocodile.sim");
    }
}

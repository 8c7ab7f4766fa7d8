/*
 * Decides whether ads start with personalized or non-personalized requests, based on the player's
 * stored consent answer and their detected continent. Start loads three flags from PlayerPrefs
 * and, if the network is reachable, pauses time and runs a location lookup coroutine. European
 * players see the consent popup unless an answer is already stored, while other players are marked
 * as consenting. Each path saves the flags and ends in InitializeAds, which pushes the consent
 * choice to the partner API before initializing the SDK. Once the SDK reports it is ready, the
 * stored answer is applied again for European players.
 */
using MoPubInternal.ThirdParty.MiniJSON;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Collections.Generic;
using MoPubInternal.Runtime;
using MoPubInternal.Widget;

public class GDPRManager : SingeltonClass<GDPRManager>
{
    [HideInInspector]
    private bool isInternetAvailable;

    public GameObject gdprPopup;

    public bool isConsentGiven;
    public bool userConsentResponse;

    /// <summary>
    /// Only the location lookup sets this to true; the non-Europe branch keeps whatever value was
    /// loaded from PlayerPrefs.
    /// </summary>
    private bool isEuropeRegion = false;

    private string ipstackApiKey = "YOUR_IPSTACK_ACCESS_KEY";
    public string baseApi = "https://api.ipstack.com/check?access_key=";

    private void OnEnable()
    {
        MoPubManager.OnSdkInitializedEvent += OnSdkInitializedEvent;
    }

    private void OnDisable()
    {
        MoPubManager.OnSdkInitializedEvent -= OnSdkInitializedEvent;
    }

    /// <summary>
    /// The adUnitId argument is ignored. This handler only applies the stored answer, so it does
    /// nothing for players outside Europe.
    /// </summary>
    private void OnSdkInitializedEvent(string adUnitId)
    {
        if (isEuropeRegion)
        {
            if (userConsentResponse)
            {
                GrantConsent();
            }
            else
            {
                RevokeConsent();
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        LoadFromPlayerPrefs();
        // The flags must be loaded first, so that DisplayConsetPanel_FirstTime can see an answer
        // stored in an earlier session.
        CheckInternetStatus();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void CheckInternetStatus()
    {
        Debug.Log($"mopub >> CheckInternetStatus called");
        // When the network is unreachable, nothing further runs: there is no lookup, no popup and
        // no ad initialization this session.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The game stays paused from here until the location lookup answers; the consent popup
            // pauses it again.
            Time.timeScale = 0;
            isInternetAvailable = true;
            DetectLocation();
            Debug.Log($"mopub >> Internet Available");
        }
        else
        {
            Debug.Log($"mopub >> Internet not Available");
        }
    }

    private void DetectLocation()
    {
        StartCoroutine("DetectLocationCoroutine");
    }

    private IEnumerator DetectLocationCoroutine()
    {
        Debug.Log($"mopub >> DetectLocationCalled");
        // The key is appended straight onto baseApi, which is public and so can be replaced in the
        // inspector.
        string api = baseApi + ipstackApiKey;

        WWW www = new WWW(api);
        yield return www;
        // Time is restored before the error check, so a failed lookup does not leave the game
        // paused.
        Time.timeScale = 1;

        // On a failed request no ads start.
        if (www.error != null)
        {
            yield break;
        }


        // JsonUtility fills fields by name, so only continent_name is read and every other field
        // in the response is ignored.
        var location = JsonUtility.FromJson<ContinentName>(www.text);
        Debug.Log($"mopub >> Continent name: " + location.continent_name);
        if (location.continent_name == "Europe")
        {
            Debug.Log($"mopub >> DetectLocationCalled:Europe Country");
            isEuropeRegion = true;
            SaveInPlayerPrefs();
            // The popup only appears while no answer is stored; a stored answer starts the ads at once.
            DisplayConsetPanel_FirstTime();
            if (isConsentGiven)
            {
                InitializeAds(true);
            }
        }
        else
        {
            Debug.Log($"Initialize from DetectLocationCoroutine not Europian Country");
            Debug.Log($"mopub >> DetectLocationCalled:Not Europe Country");
            // Both flags are set true, so InitializeAds with its default isEU false calls
            // InitializeMopub(true) and the partner consent API is never called.
            isConsentGiven = true;
            userConsentResponse = true;
            SaveInPlayerPrefs();
            InitializeAds();
        }
        Debug.Log(location.continent_name);
    }

    public void DisplayConsetPanel_FirstTime()
    {
        Debug.Log($"mopub >> DisplayConsetPanel_FirstTime called");
        Debug.Log($"mopub >> isConsent Given = " + isConsentGiven);
        // A stored answer of either yes or no skips the popup, because isConsentGiven only records
        // that an answer exists.
        if (!isConsentGiven)
        {
            Debug.Log($"mopub >> Show GDPRpanel");
            gdprPopup.SetActive(true);
            Time.timeScale = 0;
            Debug.Log($"Display Consent Panel");
        }
        
    }

    /// <summary>
    /// This always initializes with isEU true, whatever the region flag says. If the SDK is already
    /// up, InitializeMopub returns early and only the Grant or Revoke call takes effect.
    /// </summary>
    public void SendUserConsentResponse(bool userConsent)
    {
        isConsentGiven = true;
        userConsentResponse = userConsent;

        SaveInPlayerPrefs();
        Debug.Log($"Initialize from SendUserConsentResponseToTapdaq Europian country");
        InitializeAds(true);

    }

    private void InitializeAds(bool isEU = false)
    {
        Debug.Log($"mopub >> Inside initialize ads");
        Debug.Log("InitializeAds : " +userConsentResponse);

        // For example, a European player who declined gets RevokeConsent here and then
        // InitializeMopub(false), which takes the non-personalized path.
        if (isEU)
        {
            if (userConsentResponse)
            {
                GrantConsent();
            }
            else
            {
                RevokeConsent();
            }
        }

        if (isEU)
        {
            InitializeMopub(isEU && userConsentResponse);
        }
        else
        {
            InitializeMopub(userConsentResponse);
        }
    }


    private void RevokeConsent()
    {
        Debug.Log("Mopub: RevokeConsent");
        MoPubAndroid.PartnerApi.RevokeConsent();
    }

    private void GrantConsent()
    {
        Debug.Log("Mopub: GrantConsent");
        MoPubAndroid.PartnerApi.GrantConsent();
    }

    /// <summary>
    /// Each flag is stored as 1 or 0. LoadFromPlayerPrefs defaults missing keys to 0, so a fresh
    /// install starts with all three flags false.
    /// </summary>
    public void SaveInPlayerPrefs()
    {
        PlayerPrefs.SetInt("isConsentGiven", isConsentGiven ? 1 : 0);
        PlayerPrefs.SetInt("userConsentResponse", userConsentResponse ? 1 : 0);

        PlayerPrefs.SetInt("isEuropeRegion", isEuropeRegion ? 1 : 0);
    }

    private void LoadFromPlayerPrefs()
    {
        isConsentGiven = PlayerPrefs.GetInt("isConsentGiven", 0) == 1 ? true : false;
        userConsentResponse = PlayerPrefs.GetInt("userConsentResponse", 0) == 1 ? true : false;
        isEuropeRegion = PlayerPrefs.GetInt("isEuropeRegion", 0) == 1 ? true : false;
    }

    /// <summary>
    /// This reports the region only, not whether an answer has been stored.
    /// </summary>
    public bool CanShowConsentDialogue()
    {
        return isEuropeRegion;
    }

    public void ShowConsetPanel()
    {
        // The popup must carry a GDPRConsentConfirmation component, and its isClickOnce flag is
        // cleared before the popup is reopened.
        gdprPopup.GetComponent<GDPRConsentConfirmation>().isClickOnce = false;
        gdprPopup.SetActive(true);
        Debug.Log($"Show Consent Panel");
    }

    /// <summary>
    /// Initialize the Mopub SDK
    /// </summary>
    /// <param name="canGrantConsent">False means player does not receive personalized ads but still receive non-personalized ad</param>
    public void InitializeMopub(bool canGrantConsent)
    {
        Debug.Log("Initialize Mopub : canGrantConsent :" +canGrantConsent);
        // Once the SDK is initialized, later calls change nothing, so a changed answer reaches the
        // SDK only through GrantConsent or RevokeConsent.
        if (MoPubAndroid.IsSdkInitialized)
        {
            return;
        }

        string[] bannerAdPlaces = new string[]{
            "YOUR_BANNER_AD_UNIT_ID"
        };

        string[] interstitialAdPlaces = new string[]{
            "YOUR_INTERSTITIAL_AD_UNIT_ID"
        };

        if (canGrantConsent)
        {
            Debug.Log("Initializing Mopub with consent grant");
            MoPubAndroid.InitializeSdk(bannerAdPlaces[0]);

            Debug.Log("Initializing GA");
            GameAnalyticsSDK.GameAnalytics.Initialize();
        }
        else
        {
            Debug.Log("Initializing Mopub without consent" );
            //Non-personalized Ad request for privacy-sensitive users
            var configBuilder = new MoPubBase.SdkConfiguration();
            configBuilder.AdUnitId = bannerAdPlaces[0];
            // The AdMob mediation setting npa set to 1 asks for non-personalized ads, and
            // GameAnalytics is not started on this path.
            configBuilder.MediationSettings = new MoPubBase.MediationSetting.AdMob[] { new MoPubBase.MediationSetting.AdMob { { "npa", "1" } } };
            MoPubAndroid.InitializeSdk(configBuilder);

            //noneed to initialize GA
        }

        // This runs on both consent paths.
        MoPubAndroid.LoadInterstitialPluginsForAdUnits(interstitialAdPlaces);
    }


    /// <summary>
    /// This holds the only field the location response needs.
    /// </summary>
    private class ContinentName
    {
        public string continent_name;
    }

}

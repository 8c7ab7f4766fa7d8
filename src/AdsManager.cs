using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public class AdsManager : SingeltonBase<AdsManager>
{
    void Start()
    {
    }

    /// <summary>
    /// Shows the interstitial requested before and requests the next one. No ad while ads are
    /// removed.
    /// </summary>
    public void DisplayAd()
    {
        if (UserPrefs.isIgnoreAds)
        {
            return;
        }
        ShowMopubInstertitial();
        RequestForMopubInstertitialAd();
    }

    /// <summary>
    /// Requests the video shown at the end of the level by ShowMopubAdOnLevelEnd.
    /// </summary>
    public void RequestForMopubAd()
    {
        if (UserPrefs.isIgnoreAds)
        {
            return;
        }
        RequestForMopubVideoAd();
    }

    public void ShowMopubAdOnLevelEnd()
    {
        if (UserPrefs.isIgnoreAds)
        {
            return;
        }
        ShowMopubVideo();
    }

    /// <summary>
    /// Call before ShowMopubInstertitial, which shows an ad for the same unit ID.
    /// </summary>
    public void RequestForMopubInstertitialAd()
    {
        MoPubAndroid.RequestInterstitialAd("YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID", string.Empty, string.Empty);
    }

    public void RequestForMopubVideoAd()
    {
        // The video ad also goes through the interstitial request call. Only the unit ID separates
        // it, so it must match the ID used in ShowMopubVideo.
        MoPubAndroid.RequestInterstitialAd("YOUR_MOPUB_VIDEO_AD_UNIT_ID", string.Empty, string.Empty);
    }

    public void ShowMopubVideo()
    {
        MoPubAndroid.ShowInterstitialAd("YOUR_MOPUB_VIDEO_AD_UNIT_ID");
    }

    public void ShowMopubInstertitial()
    {
        MoPubAndroid.ShowInterstitialAd("YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID");
    }
}

using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public class Ads : SingletonForScripts<Ads>
{
    void Start()
    {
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

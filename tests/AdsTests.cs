using System.Linq;
using UnityEngine;
using Xunit;

// Interstitial and video through AdsManager (MoPub), the aggregation SDK's native, banner, video and plaque calls.
public class AdsTests : GameTest
{
	const string Interstitial = "YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID", Video = "YOUR_MOPUB_VIDEO_AD_UNIT_ID";

	void Launch(bool ignoreAds)
	{
		PlayerPrefs.SetInt("isIgnoreAds", ignoreAds ? 1 : 0);
		PlayerPrefs.Save();
		FreshProcess();
		Launch();
	}

	string[] ToLevel1 = { "click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level1", "wait 4" };

	// The interstitial requested at launch is shown when play starts and on pause; the video requested with the mission shows on the way home.
	[Fact]
	public void AdsFollowThePlayerFromLaunchToALevelAndHome()
	{
		Launch();
		Assert.Equal(new[] { Interstitial }, MoPubAndroid.Requested);
		Assert.Empty(MoPubAndroid.Shown);
		Assert.Equal(new[] { "banner:BANNER_INDEX0" }, AdsMananger.Calls);
		Play(ToLevel1);
		Assert.Equal(new[] { Interstitial }, MoPubAndroid.Shown);
		Assert.Contains(Video, MoPubAndroid.Requested);
		Play("click btn_pause", "wait 0.5");
		Assert.Equal(new[] { Interstitial, Interstitial }, MoPubAndroid.Shown);
		Play("click btn_Home", "wait 2");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains(Video, MoPubAndroid.Shown);
		Assert.Contains("video:VIDEO_INDEX0", AdsMananger.Calls);
	}

	// Native ads: 3 on the menus and at play, 10 on pause, level fail; the banner is hidden only on level selection.
	[Fact]
	public void NativeAndBannerCallsFollowTheMenus()
	{
		Launch();
		Play(ToLevel1);
		Assert.Equal(new[] { 3, 3, 3 }, MyAdvertisementManager.NativeAds);
		Assert.Equal(new[] { true, false, true }, MyAdvertisementManager.BannerAds);
		Play("click btn_pause", "wait 0.5");
		Assert.Equal(10, MyAdvertisementManager.NativeAds.Last());
		Play("click btn_Resume", "wait 0.5");
		Assert.Equal(3, MyAdvertisementManager.NativeAds.Last());
		for (int i = 0; i < 7; i++) Play("touch JellyFish Player", "wait 0.1", "part JellyFish Player");
		Play("wait 6");
		Assert.Equal(GameManager.GameState.LEVELFAIL, State());
		Assert.Equal(10, MyAdvertisementManager.NativeAds.Last());
	}

	// While ads are removed AdsManager asks MoPub for nothing; the aggregation SDK's own calls go on.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void RemovedAdsSuppressMopub(bool ignoreAds)
	{
		Launch(ignoreAds);
		Play(ToLevel1);
		Play("click btn_pause", "wait 0.5", "click btn_Restart", "wait 4");
		Assert.Equal(ignoreAds, MoPubAndroid.Requested.Count == 0);
		Assert.Equal(ignoreAds, MoPubAndroid.Shown.Count == 0);
		Assert.Contains("banner:BANNER_INDEX0", AdsMananger.Calls);
	}

	[Fact]
	public void SettingsCallThePlaqueAd()
	{
		Launch();
		Play("click btn_Settings", "wait 0.5");
		Assert.Equal(new[] { "banner:BANNER_INDEX0", "plaque:PLAQUE_INDEX0" }, AdsMananger.Calls);
	}

	// Retrying after a level shows the video requested with the mission; after a win the plaque ad is called too.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void RetryAfterALevelShowsTheVideo(bool win)
	{
		Launch();
		Play(ToLevel1);
		if (win) Play("stick 0 1", "wait 1", "touch Player Water", "wait 0.5", "touch Mouth Person", "wait 8");
		else for (int i = 0; i < 7; i++) Play("touch JellyFish Player", "wait 0.1", "part JellyFish Player");
		Play("wait 8");
		Assert.Equal(win ? GameManager.GameState.LEVELCOMPLETE : GameManager.GameState.LEVELFAIL, State());
		Assert.DoesNotContain(Video, MoPubAndroid.Shown);
		Play("click btn_Retry", "wait 0.1");
		Assert.Contains(Video, MoPubAndroid.Shown);
		Assert.Equal(win, AdsMananger.Calls.Contains("plaque:PLAQUE_INDEX0"));
	}
}

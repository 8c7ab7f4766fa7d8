// Stand-in for the ad aggregation SDK (AdsMananger and MyAdvertisementManager): a plain
// replacement that keeps the calls in public static lists for tests; no ads are shown and no
// callback is answered (the game passes none).
using System;
using System.Collections.Generic;

public class AdsMananger
{
	public enum BANNER_TYPE_INDEX { BANNER_INDEX0 }
	public enum VIDEO_TYPE_INDEX { VIDEO_INDEX0 }
	public enum PLAQUE_TYPE_INDEX { PLAQUE_INDEX0 }

	static AdsMananger instance;
	public static List<string> Calls = new List<string> ();	// "banner:BANNER_INDEX0", "video:VIDEO_INDEX0", "plaque:PLAQUE_INDEX0"

	public static AdsMananger Instance {
		get {
			if (instance == null) instance = new AdsMananger ();
			return instance;
		}
	}

	public static void Reset ()
	{
		Calls.Clear ();
	}

	public void playBannerAds (BANNER_TYPE_INDEX index)
	{
		Calls.Add ("banner:" + index);
	}

	public void playerFullVideo (Action<bool> callback, string placement, VIDEO_TYPE_INDEX index)
	{
		Calls.Add ("video:" + index);
	}

	public void playPlaqueAds (Action<bool> callback, string placement, PLAQUE_TYPE_INDEX index)
	{
		Calls.Add ("plaque:" + index);
	}
}

public static class MyAdvertisementManager
{
	public static int MediaFlag = 1;	// what OnGetMediaFlag answers; only a test changes it
	public static List<int> NativeAds = new List<int> ();
	public static List<bool> BannerAds = new List<bool> ();

	public static void Reset ()
	{
		MediaFlag = 1;
		NativeAds.Clear ();
		BannerAds.Clear ();
	}

	public static void OnShowNativeAds (int index)
	{
		NativeAds.Add (index);
	}

	public static void OnShowBannerAds (bool show)
	{
		BannerAds.Add (show);
	}

	public static int OnGetMediaFlag ()
	{
		return MediaFlag;
	}
}

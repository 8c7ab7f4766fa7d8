// Stand-in for the MoPub ad SDK: a plain replacement that keeps what was asked of it (requests,
// shows, initialization, consent) in public static fields for tests; no ads are shown.
using System;
using System.Collections.Generic;

public class MoPubBase
{
	public class SdkConfiguration
	{
		public string AdUnitId;
		public MediationSetting[] MediationSettings;
	}

	public class MediationSetting : Dictionary<string, object>
	{
		public class AdMob : MediationSetting { }
	}
}

public static class MoPubManager
{
	public static event Action<string> OnSdkInitializedEvent;

	internal static void RaiseSdkInitialized (string adUnitId)
	{
		if (OnSdkInitializedEvent != null) OnSdkInitializedEvent (adUnitId);
	}

	internal static void Reset ()
	{
		OnSdkInitializedEvent = null;
	}
}

public static class MoPubAndroid
{
	public static bool IsSdkInitialized;
	public static MoPubBase.SdkConfiguration Configuration;	// the last InitializeSdk setup
	public static List<string> Requested = new List<string> ();	// every interstitial request
	public static List<string> Shown = new List<string> ();	// every unit shown
	public static List<string> PluginAdUnits = new List<string> ();
	public static List<bool> ConsentAnswers = new List<bool> ();	// true grant, false revoke, in order
	static List<string> loaded = new List<string> ();	// requested and not shown yet

	// Empties the records and drops event subscribers; call it before the world is built.
	public static void Reset ()
	{
		IsSdkInitialized = false;
		Configuration = null;
		Requested.Clear ();
		Shown.Clear ();
		PluginAdUnits.Clear ();
		ConsentAnswers.Clear ();
		loaded.Clear ();
		MoPubManager.Reset ();
	}

	public static void InitializeSdk (string adUnitId)
	{
		MoPubBase.SdkConfiguration config = new MoPubBase.SdkConfiguration ();
		config.AdUnitId = adUnitId;
		InitializeSdk (config);
	}

	public static void InitializeSdk (MoPubBase.SdkConfiguration config)
	{
		Configuration = config;
		IsSdkInitialized = true;
		MoPubManager.RaiseSdkInitialized (config.AdUnitId);
	}

	public static void LoadInterstitialPluginsForAdUnits (string[] adUnitIds)
	{
		PluginAdUnits.AddRange (adUnitIds);
	}

	public static void RequestInterstitialAd (string adUnitId, string keywords = "", string userDataKeywords = "")
	{
		Requested.Add (adUnitId);
		loaded.Add (adUnitId);
	}

	// Shows a unit only once per request, as an interstitial is used up when shown.
	public static void ShowInterstitialAd (string adUnitId)
	{
		if (loaded.Remove (adUnitId)) Shown.Add (adUnitId);
	}

	public static class PartnerApi
	{
		public static void GrantConsent ()
		{
			ConsentAnswers.Add (true);
		}

		public static void RevokeConsent ()
		{
			ConsentAnswers.Add (false);
		}
	}
}

namespace MoPubInternal.ThirdParty.MiniJSON { internal class MoPubMiniJsonPlaceholder { } }
namespace MoPubInternal.Runtime { internal class MoPubRuntimePlaceholder { } }
namespace MoPubInternal.Widget { internal class MoPubWidgetPlaceholder { } }

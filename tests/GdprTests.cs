/*
 * Drives the GDPR consent flow against a local HTTP server that answers every request with one
 * fixed body and status. Each online test points GDPR_LOOKUP_URL at that server, marks the network
 * reachable, launches, and waits until the game has taken the answer. The assertions then read
 * what the game left behind: PlayerPrefs keys, the consent answers and start-up recorded by
 * MoPubAndroid, and whether GameAnalytics started. Any saved answer is written to PlayerPrefs
 * before FreshProcess, so that the reloaded UserPrefs see it at launch.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The region lookup, the consent popup in Europe, the saved answer, MoPub started with or without consent.
public class GdprTests : MenuTest
{
	// The region lookup service on this machine: every request gets the same answer.
	sealed class Lookup : IDisposable
	{
		readonly HttpListener http = new HttpListener();
		public readonly string Url;

		public Lookup(string json, int status = 200)
		{
			// Binding to port 0 lets the system pick a free port. The probe is stopped so that the
			// HttpListener can take that same port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/check?access_key=";
			// The prefix is the port's root, so the lookup's /check path and its query both match.
			// HttpListener requires the trailing slash.
			http.Prefixes.Add("http://127.0.0.1:" + port + "/");
			http.Start();
			// Serves requests in the background until Dispose. After Close, GetContextAsync
			// throws, and the catch ends the loop.
			Task.Run(async () =>
			{
				while (http.IsListening)
				{
					try
					{
						var c = await http.GetContextAsync();
						// The path and query are never read, so any URL the game builds gets the
						// same answer.
						var body = Encoding.UTF8.GetBytes(json);
						c.Response.StatusCode = status;
						c.Response.ContentType = "application/json";
						c.Response.OutputStream.Write(body, 0, body.Length);
						c.Response.Close();
					}
					catch (Exception) { return; }
				}
			});
		}

		/// <summary>
		/// The tests dispose the server before their assertions. Those assertions therefore show
		/// what the game did with an answer it had already received.
		/// </summary>
		public void Dispose() { http.Close(); }
	}

	const string Europe = "{\"ip\":\"81.2.69.142\",\"type\":\"ipv4\",\"continent_code\":\"EU\",\"continent_name\":\"Europe\",\"country_code\":\"GB\",\"country_name\":\"United Kingdom\"}";
	const string Asia = "{\"ip\":\"1.1.1.1\",\"type\":\"ipv4\",\"continent_code\":\"AS\",\"continent_name\":\"Asia\",\"country_code\":\"JP\",\"country_name\":\"Japan\"}";

	void LaunchOnline(Lookup lookup)
	{
		// The GameTest constructor clears both variables. Without these two lines the game
		// launches offline, as in OfflineNothingIsLookedUpOrStarted.
		Environment.SetEnvironmentVariable("GAME_NETWORK", "reachable");
		Environment.SetEnvironmentVariable("GDPR_LOOKUP_URL", lookup.Url);
		Launch();
	}

	// Runs the game until the lookup has been answered (the popup shows or time runs again).
	void UntilAnswered()
	{
		var sw = Stopwatch.StartNew();
		while (Time.timeScale == 0 && Find("GDPRConsentPopup") == null && sw.Elapsed.TotalSeconds < 10) Play("wait 0.1");
		Play("wait 0.1");
	}

	/// <summary>
	/// Both buttons set isConsentGiven to 1, which records that an answer was given. Only
	/// userConsentResponse carries Yes or No. For btn_No, consent is false, so MediationSettings
	/// must be non-null and GameAnalytics must stay off.
	/// </summary>
	[Theory]
	[InlineData("btn_Yes", true)]
	[InlineData("btn_No", false)]
	public void InEuropeThePopupHoldsTheGameUntilTheAnswerStartsMoPub(string button, bool consent)
	{
		using (var lookup = new Lookup(Europe))
		{
			LaunchOnline(lookup);
			UntilAnswered();
			Assert.NotNull(Find("GDPRConsentPopup"));
			Assert.Equal(0, Time.timeScale);
			Assert.False(MoPubAndroid.IsSdkInitialized);
			Play("click " + button, "wait 0.2");
		}
		Assert.Null(Find("GDPRConsentPopup"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("isConsentGiven"));
		Assert.Equal(consent ? 1 : 0, PlayerPrefs.GetInt("userConsentResponse"));
		Assert.Equal(1, PlayerPrefs.GetInt("isEuropeRegion"));
		Assert.True(MoPubAndroid.IsSdkInitialized);
		Assert.NotEmpty(MoPubAndroid.ConsentAnswers);
		Assert.All(MoPubAndroid.ConsentAnswers, a => Assert.Equal(consent, a));
		Assert.Equal(consent, MoPubAndroid.Configuration.MediationSettings == null);
		Assert.Equal(consent, GameAnalyticsSDK.GameAnalytics.Initialized);
		Assert.Equal(new[] { "YOUR_INTERSTITIAL_AD_UNIT_ID" }, MoPubAndroid.PluginAdUnits.ToArray());
	}

	/// <summary>
	/// Outside Europe no question is asked. ConsentAnswers stays empty, yet userConsentResponse is
	/// stored as 1.
	/// </summary>
	[Fact]
	public void ElsewhereMoPubStartsWithConsentAndNothingIsAsked()
	{
		using (var lookup = new Lookup(Asia))
		{
			LaunchOnline(lookup);
			UntilAnswered();
		}
		Assert.Null(Find("GDPRConsentPopup"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(MoPubAndroid.IsSdkInitialized);
		Assert.Null(MoPubAndroid.Configuration.MediationSettings);
		Assert.Empty(MoPubAndroid.ConsentAnswers);
		Assert.True(GameAnalyticsSDK.GameAnalytics.Initialized);
		Assert.Equal(0, PlayerPrefs.GetInt("isEuropeRegion"));
		Assert.Equal(1, PlayerPrefs.GetInt("userConsentResponse"));
	}

	[Fact]
	public void ASavedAnswerInEuropeStartsMoPubAtOnceWithoutAsking()
	{
		// A saved answer of 0 gives the same outcome as btn_No in the popup: MediationSettings is
		// non-null and GameAnalytics does not start.
		PlayerPrefs.SetInt("isConsentGiven", 1);
		PlayerPrefs.SetInt("userConsentResponse", 0);
		FreshProcess();
		using (var lookup = new Lookup(Europe))
		{
			LaunchOnline(lookup);
			UntilAnswered();
		}
		Assert.Null(Find("GDPRConsentPopup"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(MoPubAndroid.IsSdkInitialized);
		Assert.NotNull(MoPubAndroid.Configuration.MediationSettings);
		Assert.False(GameAnalyticsSDK.GameAnalytics.Initialized);
	}

	// An error answer, or a Wi-Fi login page in place of the lookup's answer.
	[Theory]
	[InlineData("{}", 500)]
	[InlineData("<html><body>Sign in to this Wi-Fi</body></html>", 200)]
	public void AFailedLookupLetsTheGameRunWithoutAds(string answer, int status)
	{
		// A 500 status, or a 200 whose body is not JSON, leaves no consent key at all, and MoPub
		// never starts.
		using (var lookup = new Lookup(answer, status))
		{
			LaunchOnline(lookup);
			UntilAnswered();
		}
		Assert.Equal(1, Time.timeScale);
		Assert.False(MoPubAndroid.IsSdkInitialized);
		Assert.False(PlayerPrefs.HasKey("isConsentGiven"));
	}

	[Fact]
	public void OfflineNothingIsLookedUpOrStarted()
	{
		// GAME_NETWORK is still null from the constructor, so this is an offline launch.
		Launch();
		Play("wait 0.5");
		Assert.Equal(1, Time.timeScale);
		Assert.False(MoPubAndroid.IsSdkInitialized);
		Assert.Null(Find("GDPRConsentPopup"));
	}

	// The settings' consent button asks again, only a player known to be in Europe.
	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void TheSettingsConsentButtonAsksAgainOnlyInEurope(int europe)
	{
		// isConsentGiven is 1, so no popup appears at launch. Only the settings button can open
		// it.
		PlayerPrefs.SetInt("isEuropeRegion", europe);
		PlayerPrefs.SetInt("isConsentGiven", 1);
		FreshProcess();
		Launch();
		Play("click btn_Settings", "wait 0.5", "click btn_Consent", "wait 0.2");
		Assert.Equal(europe == 1, Find("GDPRConsentPopup") != null);
		if (europe == 0) return;
		Play("click btn_Yes", "wait 0.2");
		Assert.Null(Find("GDPRConsentPopup"));
		Assert.Equal(1, PlayerPrefs.GetInt("userConsentResponse"));
		// Contains is used rather than All because answers may already have been recorded earlier
		// in the run.
		Assert.Contains(true, MoPubAndroid.ConsentAnswers);
	}
}

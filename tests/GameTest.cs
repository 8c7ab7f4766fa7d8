using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

// Each test starts the game as `dotnet run --project example` does, from an empty world and empty
// prefs, and plays it through the host's own commands.
public abstract class GameTest : IDisposable
{
	protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	// The per-run values of Constants and Variables as a new process starts with them.
	static readonly System.Collections.Generic.KeyValuePair<FieldInfo, object>[] initial = new[] { typeof(Constants), typeof(Variables) }
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new System.Collections.Generic.KeyValuePair<FieldInfo, object>(f, f.GetValue(null) is Array ? ((Array)f.GetValue(null)).Clone() : f.GetValue(null)))
		.ToArray();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Environment.SetEnvironmentVariable("GAME_NETWORK", null);
		Environment.SetEnvironmentVariable("GDPR_LOOKUP_URL", null);
		FreshProcess();
	}

	// What a restart of the program forgets: the world, the stand-ins' records and every static value.
	protected void FreshProcess()
	{
		StandIn.Reset();
		MoPubAndroid.Reset();
		GameAnalyticsSDK.GameAnalytics.Reset();
		AdsMananger.Reset();
		MyAdvertisementManager.Reset();
		StoreManager.Reset();
		foreach (var f in initial)
			f.Key.SetValue(null, f.Value is Array ? ((Array)f.Value).Clone() : f.Value);
		// A restart forgets UserPrefs too; a new process loads it at its first use, in the game's static constructor.
		foreach (var f in typeof(UserPrefs).GetFields())
			f.SetValue(null, null);
		var firstUse = new DynamicMethod("", null, null, typeof(UserPrefs), true);
		var il = firstUse.GetILGenerator();
		il.Emit(OpCodes.Call, typeof(UserPrefs).TypeInitializer);
		il.Emit(OpCodes.Ret);
		firstUse.Invoke(null, null);
	}

	// Starts the game as the start does, after a restart when asked.
	protected void Launch()
	{
		Host.Start();
	}

	// Runs host commands, one a line; returns all they printed.
	protected string Play(params string[] commands)
	{
		return string.Join("\n", commands.Select(Host.Run));
	}

	protected static GameManager.GameState State()
	{
		return GameManager.Instance.GetCurrentGameState();
	}

	protected static GameObject Find(string name)
	{
		return StandIn.Objects.LastOrDefault(g => g != null && g.name == name && g.activeInHierarchy);
	}

	public void Dispose()
	{
		StandIn.Reset();
		if (File.Exists(prefsFile)) File.Delete(prefsFile);
	}
}

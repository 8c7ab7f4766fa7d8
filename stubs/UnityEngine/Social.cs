// Stand-in for Unity's Social API (the platform's sign-in and leaderboard service). There is no such
// service here: sign-in answers false, ReportScore answers false; the requests are logged and kept.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public string userName { get { return ""; } }
			public void Authenticate(Action<bool> callback)
			{
				AuthenticateCalls++;
				Debug.Log("Social: sign-in asked; no sign-in service here");
				if (callback != null) callback(false);
			}
		}

		static readonly LocalUser user = new LocalUser();
		public static ILocalUser localUser { get { return user; } }
		// What was asked of the service (for tests).
		public static int AuthenticateCalls, LeaderboardUIShown;
		public static readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			ReportedScores.Add(new KeyValuePair<string, long>(board, score));
			Debug.Log("Social: score " + score + " for " + board + " not sent (no service)");
			if (callback != null) callback(false);
		}

		public static void ShowLeaderboardUI()
		{
			LeaderboardUIShown++;
			Debug.Log("Social: leaderboard asked; no service here");
		}
	}
}

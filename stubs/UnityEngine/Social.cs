// Stand-in for Unity's Social API (the platform's leaderboard service). There is no such service here:
// ReportScore answers false; the requests are logged and kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		// What was asked of the service (for tests).
		public static int LeaderboardUIShown;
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

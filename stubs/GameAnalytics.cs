// Stand-in for the GameAnalytics SDK: a plain replacement that keeps the events it is given in a
// public static list for tests; nothing is sent anywhere.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		public static bool Initialized;
		public static List<string> Events = new List<string> ();	// "design:NAME", "business:CURRENCY:AMOUNT:TYPE:ID:CART"

		public static void Reset ()
		{
			Initialized = false;
			Events.Clear ();
		}

		public static void Initialize ()
		{
			Initialized = true;
		}

		public static void NewDesignEvent (string eventName)
		{
			Events.Add ("design:" + eventName);
		}

		public static void NewBusinessEvent (string currency, int amount, string itemType, string itemId, string cartType)
		{
			Events.Add ("business:" + currency + ":" + amount + ":" + itemType + ":" + itemId + ":" + cartType);
		}
	}
}

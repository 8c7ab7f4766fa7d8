using UnityEngine;
using GameAnalyticsSDK;

/// <summary>
/// Sends the game's analytics events to GameAnalytics.
/// </summary>
public class GAManager : SingeltonBase<GAManager> {

	public void LogDesignEvent(string eventName) {
		GameAnalytics.NewDesignEvent (eventName);
	}

	/// <summary>
	/// A purchase of amount cents (USD); the receipt and signature are not sent with it.
	/// </summary>
	public void LogBusinessEvent(int amount, string itemType, string itemId, string receipt, string signature) {
		GameAnalytics.NewBusinessEvent (Constants.INAPP_CURRENCY, amount, itemType, itemId, "Store");
	}
}

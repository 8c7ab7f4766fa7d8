/*
 * Keeps the player's progress in static fields backed by PlayerPrefs. The static constructor runs
 * Load on first use; game code then changes the fields and calls Save to persist them. Numbers and
 * flags are stored as ints (flags as 1 or 0), arrays as comma-separated strings, and the outfit
 * list as XML through CatSerializer. Array lengths come from Constants, so Load depends on
 * totalFoodPerLevel and PLAYER_NAME, and a stored list longer than those lengths is cut.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The player's saved progress. Load reads every field from PlayerPrefs (a key that was never
/// saved gives the fresh install value), Save writes every field back.
/// </summary>
public static class UserPrefs {

	public static int playerID;
	public static int totalCoins;
	public static int totalGems;
	public static int coinsCollected;
	public static int hints;
	public static int fireSpellCounter;
	public static int thunderSpellCounter;
	public static int currentLevel;
	public static int currentEpisode;
	// One entry per episode (a row of Constants.totalFoodPerLevel): the count of unlocked levels.
	public static int[] unlockLevelsArrays;
	public static bool[] episodeUnlockArray;
	// One entry per player (Constants.PLAYER_NAME).
	public static bool[] playerUnlockArray;
	// Null until the outfit data is first built.
	public static List<Cat> catData;
	public static bool isSound;
	public static bool isIgnoreAds;
	public static bool isCoinsPurchsed;
	public static bool isRatesUS;
	public static bool isAmazonBuild;
	public static bool isFbFan;
	public static bool isTwitterAnnouncer;
	public static bool isGoogleSignedIn;
	public static int leaderboardKills;
	public static int currentCameraControl;
	public static int currentStoreMenuScreen;

	// Fields hold the saved values from their first use on.
	static UserPrefs() {
		Load ();
	}

	public static void Load() {
		// The number of rows of totalFoodPerLevel sets the episode count, so both episode arrays
		// have one entry per row.
		int episodes = Constants.totalFoodPerLevel.GetLength (0);
		playerID = PlayerPrefs.GetInt ("playerID", 0);
		totalCoins = PlayerPrefs.GetInt ("totalCoins", 0);
		totalGems = PlayerPrefs.GetInt ("totalGems", 0);
		coinsCollected = PlayerPrefs.GetInt ("coinsCollected", 0);
		hints = PlayerPrefs.GetInt ("hints", 0);
		fireSpellCounter = PlayerPrefs.GetInt ("fireSpellCounter", 0);
		thunderSpellCounter = PlayerPrefs.GetInt ("thunderSpellCounter", 0);
		currentLevel = PlayerPrefs.GetInt ("currentLevel", 0);
		// This defaults to 1, not 0, because callers index the episode arrays with currentEpisode
		// - 1.
		currentEpisode = PlayerPrefs.GetInt ("currentEpisode", 1);
		unlockLevelsArrays = new int[episodes];
		episodeUnlockArray = new bool[episodes];
		playerUnlockArray = new bool[Constants.PLAYER_NAME.Length];
		// Fresh install: one level of the first episode, the first episode and the first player.
		unlockLevelsArrays [0] = 1;
		episodeUnlockArray [0] = true;
		playerUnlockArray [0] = true;
		LoadArray ("unlockLevelsArrays", unlockLevelsArrays, int.Parse);
		LoadArray ("episodeUnlockArray", episodeUnlockArray, bool.Parse);
		LoadArray ("playerUnlockArray", playerUnlockArray, bool.Parse);
		// Cleared first, so a reload with no stored key does not keep an earlier list.
		catData = null;
		if (PlayerPrefs.HasKey ("catData")) {
			XmlSerializer serializer = new XmlSerializer (typeof(CatSerializer));
			using (StringReader reader = new StringReader (PlayerPrefs.GetString ("catData"))) {
				catData = ((CatSerializer)serializer.Deserialize (reader)).catData;
			}
		}
		// A missing key reads as 1, so sound starts on.
		isSound = PlayerPrefs.GetInt ("isSound", 1) == 1;
		isIgnoreAds = PlayerPrefs.GetInt ("isIgnoreAds", 0) == 1;
		isCoinsPurchsed = PlayerPrefs.GetInt ("isCoinsPurchsed", 0) == 1;
		isRatesUS = PlayerPrefs.GetInt ("isRatesUS", 0) == 1;
		isAmazonBuild = PlayerPrefs.GetInt ("isAmazonBuild", 0) == 1;
		isFbFan = PlayerPrefs.GetInt ("isFbFan", 0) == 1;
		isTwitterAnnouncer = PlayerPrefs.GetInt ("isTwitterAnnouncer", 0) == 1;
		isGoogleSignedIn = PlayerPrefs.GetInt ("isGoogleSignedIn", 0) == 1;
		leaderboardKills = PlayerPrefs.GetInt ("leaderboardKills", 0);
		// Mode 1 is the default, which SmoothFollow turns into a height of 2.
		currentCameraControl = PlayerPrefs.GetInt ("currentCameraControl", 1);
		currentStoreMenuScreen = PlayerPrefs.GetInt ("currentStoreMenuScreen", 0);
	}

	public static void Save() {
		PlayerPrefs.SetInt ("playerID", playerID);
		PlayerPrefs.SetInt ("totalCoins", totalCoins);
		PlayerPrefs.SetInt ("totalGems", totalGems);
		PlayerPrefs.SetInt ("coinsCollected", coinsCollected);
		PlayerPrefs.SetInt ("hints", hints);
		PlayerPrefs.SetInt ("fireSpellCounter", fireSpellCounter);
		PlayerPrefs.SetInt ("thunderSpellCounter", thunderSpellCounter);
		PlayerPrefs.SetInt ("currentLevel", currentLevel);
		PlayerPrefs.SetInt ("currentEpisode", currentEpisode);
		// Entries are written in order with their ToString form. Flags become True or False, which
		// bool.Parse in LoadArray reads back.
		PlayerPrefs.SetString ("unlockLevelsArrays", string.Join (",", unlockLevelsArrays));
		PlayerPrefs.SetString ("episodeUnlockArray", string.Join (",", episodeUnlockArray));
		PlayerPrefs.SetString ("playerUnlockArray", string.Join (",", playerUnlockArray));
		// With a null list nothing is written, so a previously stored catData key stays as it was.
		if (catData != null) {
			XmlSerializer serializer = new XmlSerializer (typeof(CatSerializer));
			using (StringWriter writer = new StringWriter ()) {
				serializer.Serialize (writer, new CatSerializer (catData));
				PlayerPrefs.SetString ("catData", writer.ToString ());
			}
		}
		PlayerPrefs.SetInt ("isSound", isSound ? 1 : 0);
		PlayerPrefs.SetInt ("isIgnoreAds", isIgnoreAds ? 1 : 0);
		PlayerPrefs.SetInt ("isCoinsPurchsed", isCoinsPurchsed ? 1 : 0);
		PlayerPrefs.SetInt ("isRatesUS", isRatesUS ? 1 : 0);
		PlayerPrefs.SetInt ("isAmazonBuild", isAmazonBuild ? 1 : 0);
		PlayerPrefs.SetInt ("isFbFan", isFbFan ? 1 : 0);
		PlayerPrefs.SetInt ("isTwitterAnnouncer", isTwitterAnnouncer ? 1 : 0);
		PlayerPrefs.SetInt ("isGoogleSignedIn", isGoogleSignedIn ? 1 : 0);
		PlayerPrefs.SetInt ("leaderboardKills", leaderboardKills);
		PlayerPrefs.SetInt ("currentCameraControl", currentCameraControl);
		PlayerPrefs.SetInt ("currentStoreMenuScreen", currentStoreMenuScreen);
		// Sends the values set above to storage in one step.
		PlayerPrefs.Save ();
	}

	// Arrays are kept as comma-separated values; saved entries overwrite the defaults in place.
	static void LoadArray<T>(string key, T[] array, Func<string, T> parse) {
		if (!PlayerPrefs.HasKey (key)) {
			return;
		}
		// An entry that int.Parse or bool.Parse cannot read throws here, and Load stops partway.
		string[] values = PlayerPrefs.GetString (key).Split (',');
		// Both lengths bound the loop. For example, a stored "4,2" read into three episodes gives
		// 4, 2 and then the default 0.
		for (int i = 0; i < values.Length && i < array.Length; i++) {
			array [i] = parse (values [i]);
		}
	}
}

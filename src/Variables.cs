/// <summary>
/// Values shared by the scripts during one run of the game; nothing here is saved.
/// </summary>
public static class Variables {

	public static GameManager.GameMode _gameMode = GameManager.GameMode.CAREER;

	// Players, hats, glasses and shoes on offer in the selection menu.
	public static int totalCats = 3;
	public static int totalHats = 5;
	public static int totalGlasses = 5;
	public static int totalShoes = 5;

	// Which outfit slots the player has turned on this run.
	public static bool isHatOn;
	public static bool isGlassesOn;
	public static bool isShoesOn;
	// 0 player, 1 hat, 2 glasses, 3 shoes: the row being browsed in the selection menu.
	public static int currSelectionIndex;

	// Prey left to catch in the current level.
	public static int currentMissionCount;
	public static bool challengeState;
	public static bool isPaused;
	public static bool isPlayerHealthBarShowing;
	public static float cameraDistance = 7f;
	// The spell whose counter ran out, for the spell menu.
	public static int depletedSpellID;

	// The coins and gems of the last package bought.
	public static int currentPackageCoins;
	public static int currentPackageGems;
	// Set when the thank-you popup follows a restore rather than a purchase.
	public static bool isBtnRestoreSource;

	public static int rateCount;
	public static bool neverRateUs;
}

/*
 * Gathers the exact strings the game uses as names for tags, objects and UI elements, grouped into
 * regions by the part of the game they belong to. Every member is a public const string, so
 * callers use them through the class name, and the values are copied into calling code when it is
 * compiled. The value, not the member name, is what any comparison sees.
 */
using UnityEngine;

/// <summary>
/// Class to define all the TAGS.
/// </summary>
public class Tags
{
	#region General
	public const string joystick = "Joystick";
	public const string referrer = "Referrer";
	public const string dogDialoguePanel = "DogDialoguePanel";
	public const string pointsOfInterest = "POI";
	#endregion

	#region Controller
	/// <summary>
	/// "MainCamera" and "Player" are tag names that Unity predefines in every project; the rest
	/// here are project-specific names.
	/// </summary>
	public const string mainCamera = "MainCamera";
	public const string cameraPositions = "CameraPositions";
	public const string player = "Player";
	public const string defaultPosition = "DefaultPosition";
	public const string playerDetectionSphere = "PlayerDetectionSphere";
	public const string lbl_HintCount = "lbl_HintCount";
	public const string BuyMoreHint = "BuyMoreHint";
	#endregion
	
	#region AI
	public const string enemy = "Enemy";
	public const string man = "Man";
	public const string boy = "Boy";
	public const string girl = "Girl";
	public const string dolphin = "Dolphin";
	public const string turtle = "Turtle";
	public const string octopus = "Octopus";
	public const string redSeaDragon = "RedSeaDragon";
	/// <summary>
	/// Values can differ from member names: humpbackWhale is "Whale", while redSeaDragon keeps
	/// "RedSeaDragon".
	/// </summary>
	public const string humpbackWhale = "Whale";
	public const string SinkingBoy = "SinkingBoy";
	public const string puppy = "Puppy";
	public const string kitten = "Kitten";
	public const string rabbit = "Rabbit";
	public const string chicken = "Chicken";
	public const string rat = "Rat";
	#endregion
	
	#region CollisionSensors
	public const string hud = "Hud";
	public const string triggerSensitive = "TriggerSensitive";
	#endregion
	
	#region QuestPickerPanel
	public const string challengeStartCounter = "ChallengeStartCounter";
	public const string questPickPanel = "QuestPickPanel";
	public const string lbl_QuestDescription = "lbl_QuestDescription";
	#endregion

	#region Si
	//Panels
	public const string PlayerSelectionMenu= "PlayerSelectionMenu";
	/// <summary>
	/// LevelThankYou's value is spelled "LevelThankyou" with a lower-case y, and since C# string
	/// equality is case-sensitive by default, that exact casing matters.
	/// </summary>
	public const string LevelThankYou = "LevelThankyou";
	public const string MainMenu ="MainMenu";
	public const string LevelComplete = "LevelComplete";
	public const string LevelFail = "LevelFail";
	public const string xpWon = "XPWon";
	public const string coinsWon = "CoinsWon";
	
	//Game Player Tags
	public const string hudTime = "lbl_TimeHUD";
	public const string hudCoins = "lbl_CoinsHUD";
	public const string hudGems = "lbl_GemsHUD";
	public const string hudPoints = "lbl_PointsHUD";
	
	public const string playerHealthBar = "PlayerHealthBar";
	public const string enemyHealthBar = "EnemyHealthBar";
	
	//Coins and XP tags
	public const string coinsWonPanel = "CoinsWonPanel";
	public const string xpWonPanel = "XPWonPanel";
	public const string bgTime = "bg_Time";
	public const string bg_Event = "bg_Event";
	public const string lbl_EventDescription = "lbl_EventDescription";
	public const string btn_Hint = "btn_Hint";
	
	//Arrow Tags
	public const string AlignedArrow = "AlignedArrow"; 
	
	//Buttons Tags
	public const string btn_Up = "btn_Up";
	public const string btn_Down = "btn_Down";
	
	//Terrain Tag
	public const string terrain = "Terrain";
	
	#endregion
	
	#region Areas
	public const string mermaidHome = "MermaidHome";
	public const string floor = "Floor";
	public const string wall = "Wall";
	public const string painting = "Painting";
	public const string sleepingArea = "SleepingArea";
	public const string eatingArea1 = "EatingArea1";
	public const string eatingArea2 = "EatingArea2";
	public const string merryGoRound = "MerryGoRound";
	public const string swing = "Swing";
	public const string lawnMower = "LawnMower";
	public const string mouseHole = "MouseHole";
	public const string spawnPositions = "SpawnPositions";

	public const string playArea = "PlayArea";
	public const string tvAudio = "TVAudio";
	public const string phone = "Phone";
	public const string alarmClock = "AlarmClock";
	public const string plantInDoor = "PlantIndoor";
	public const string tutorialArea = "TutorialArea";
	public const string challengeAreas = "ChallengeAreas";
	#endregion

	#region PickedObjects

	public const string food = "Food";

	public const string ball = "Ball";

	/// <summary>
	/// bead's value is "beads_test", which is spelled differently from its member name.
	/// </summary>
	public const string bead = "beads_test";
	
	public const string football = "Football";

	public const string PickedMeat = "PickedMeat";

	public const string SinkBoatExclamationMark = "SinkBoatExclamationMark";

	public const string manager = "Manager";

	public const string TweetField = "TweetField";
    /// <summary>
    /// TweetPopUp's value is "TweetPopup", with a lower-case u.
    /// </summary>
    public const string TweetPopUp = "TweetPopup";

    public const string buyMoreSpell = "BuyMoreSpell";
	#endregion
	
	#region UpgradeCharacter
	public const string FeedPlayer = "FeedPlayer";
	public const string lbl_CoinsPriceSS = "lbl_CoinsPriceSS";
	/// <summary>
	/// lbl_GemssPriceSS has the doubled s in the member name only; its value is "lbl_GemsPriceSS".
	/// </summary>
	public const string lbl_GemssPriceSS = "lbl_GemsPriceSS";
	public const string lbl_CoinsSelectionMenu = "lbl_CoinsSelectionMenu";
	public const string lbl_GemsSelectionMenu = "lbl_GemsSelectionMenu";
	
	#endregion

	/// <summary>
	/// newHurdles sits outside every region but is a const like the rest.
	/// </summary>
	public const string newHurdles = "newHurdles";

}

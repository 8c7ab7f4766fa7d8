/*
 * Holds the game's fixed configuration in one place: store product IDs with their coin and gem
 * amounts, service, ad and link identifiers, scene names, combat, range and pickup values, quest
 * item IDs, and per-area challenge tables. Every member is const or static, so it is reached
 * through the class name without an instance. Challenge data is split across parallel jagged
 * arrays indexed [area][challenge], so one position in each table describes the same challenge.
 * The non-const statics are mutable, program-wide state that any caller can read or overwrite at
 * runtime.
 */
using UnityEngine;

/// <summary>
/// Class to define all the CONSTANTS.
/// </summary>
public class Constants
{
	#region IAP KEYS
	public const string INAPP_KEY = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
	/// <summary>
	/// INAPP_CURRENCY is an ISO 4217 currency code.
	/// </summary>
	public const string INAPP_CURRENCY = "USD";
	/// <summary>
	/// CURRENCY_TYPE's value is exactly CURRENCY_TYPE_COIN's value followed by
	/// CURRENCY_TYPE_GEMS's, so an equality check tells all three apart, but a substring search for
	/// either single value also matches the combined one.
	/// </summary>
	public const string CURRENCY_TYPE = "COINSGEMS";
	public const string CURRENCY_TYPE_COIN = "COINS";
	public const string CURRENCY_TYPE_GEMS = "GEMS";
	/// <summary>
	/// PACKAGE_1 is the reserved static test product of Google Play Billing, which returns a
	/// successful purchase without a real charge; each numbered product pairs by suffix with the
	/// PACKAGE_n_COINS_AMOUNT and PACKAGE_n_GEMS_AMOUNT values below.
	/// </summary>
	public const string PACKAGE_1 = "android.test.purchased";
	public const string PACKAGE_2 = "com.brilaro.mermaid.coins2500gems8";
	public const string PACKAGE_3 = "com.brilaro.mermaid.coins6500";
	public const string PACKAGE_4 = "com.brilaro.mermaid.gems35";
	public const string PACKAGE_5 = "com.brilaro.mermaid.coins7500gems45";
	public const string PACKAGE_VGP = "com.brilaro.mermaid.vgpseatreasure";
    public const string PACKAGE_UNLOCK_ALL_PLAYERS = "com.brilaro.wild.crocodile.sim.unlockall";
    /// <summary>
    /// Worked pairings: PACKAGE_2 is 2500 coins and 8 gems, PACKAGE_4 is 0 coins and 35 gems, and
    /// PACKAGE_5 and PACKAGE_VGP both hold 7500 coins and 45 gems. As const values they are copied
    /// into calling code at compile time, so a change takes effect only where that code is rebuilt.
    /// </summary>
    public const int PACKAGE_1_COINS_AMOUNT = 2000;
	public const int PACKAGE_2_COINS_AMOUNT = 2500;
	public const int PACKAGE_3_COINS_AMOUNT = 6000;
	public const int PACKAGE_4_COINS_AMOUNT = 0;
	public const int PACKAGE_5_COINS_AMOUNT = 7500;
	public const int PACKAGE_VGP_COINS_AMOUNT = 7500;
	public const int PACKAGE_1_GEMS_AMOUNT = 0;
	public const int PACKAGE_2_GEMS_AMOUNT = 8;
	public const int PACKAGE_3_GEMS_AMOUNT = 0;
	public const int PACKAGE_4_GEMS_AMOUNT = 35;
	public const int PACKAGE_5_GEMS_AMOUNT = 45;
	public const int PACKAGE_VGP_GEMS_AMOUNT = 45;
	public const int TWITTER_SHARE_REWARD = 1;
	#endregion
	
	#region GOOGLE SERVICE IDS
	//Achievements<---------New Achievements
	public const string ACIDFBFAN = "YOUR_ACHIEVEMENT_ID_FBFAN";
	/// <summary>
	/// Every achievement ID pairs by name with an ...COMPLETEDREWARD value in the Complete Reward
	/// Achievement region, e.g. ACIDSUPPORTER with 10 and ACIDBUSMAN with 40.
	/// </summary>
	public const string ACIDSUPPORTER = "YOUR_ACHIEVEMENT_ID_SUPPORTER";
	public const string ACIDTWITTERANNOUNCER = "YOUR_ACHIEVEMENT_ID_TWITTERANNOUNCER";
	
	//Achievements<---------Old Achievements
	public const string ACIDRIDER = "YOUR_ACHIEVEMENT_ID_RIDER"; //Easy
	public const string ACIDDRIVER = "YOUR_ACHIEVEMENT_ID_DRIVER"; //Manual
	public const string ACIDPARKER = "YOUR_ACHIEVEMENT_ID_PARKER"; //Hard
	public const string ACIDBUSMAN = "YOUR_ACHIEVEMENT_ID_BUSMAN"; //Expert
	public const string ACIDHONKER = "YOUR_ACHIEVEMENT_ID_HONKER"; //Stopping
	public const string ACIDLASHER = "YOUR_ACHIEVEMENT_ID_LASHER"; //Aggressive
	public const string ACIDCHAUFFEUR = "YOUR_ACHIEVEMENT_ID_CHAUFFEUR"; //Limo
	public const string ACIDCABBY = "YOUR_ACHIEVEMENT_ID_CABBY"; //Taxi
	public const string ACIDTHIRLLLOVER = "YOUR_ACHIEVEMENT_ID_THRILLLOVER"; //Rollover
	public const string ACIDMASTERBLASTER = ""; //explosion
	public const string ACIDTURNKEY = ""; //Car Bought
	public const string ACIDEXPLORER = "YOUR_ACHIEVEMENT_ID_EXPLORER"; //Car Unlocked
	public const string ACIDSHOPPINGKING = ""; //Shopping
	public const string ACIDALLOUT = ""; //BrokenLeg
	public const string ACIDMANOFMEANS = "YOUR_ACHIEVEMENT_ID_MANOFMEANS"; //CatFood
	
	//Privacy Policy Link
	public const string PRIVACY_LINK = "http://www.brilaro.example/privacy";
	
	//Leaderboard
	public const string LIDTHEBENEFACTOR = "YOUR_LEADERBOARD_ID_THEBENEFACTOR";
	public const string LIDMASTERBLASTER = "YOUR_LEADERBOARD_ID_MASTERBLASTER";
    public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	
	#endregion
	
	#region CHARTBOOST IDS
	public const string INTERSTITIAL_ID_IOS = "YOUR_INTERSTITIAL_ID_IOS";
	public const string INTERSTITIAL_ID_ANDROID = "YOUR_INTERSTITIAL_ID_ANDROID";
	public const string VIDEO_ID_ANDROID = "YOUR_VIDEO_ID_ANDROID";
	public const string VIDEO_ID_IOS = "YOUR_VIDEO_ID_IOS";
	public const string BANNER_ID_IOS = "";
	public const string BANNER_ID_ANDROID = "";
	#endregion
	
	#region Twitter Info

	public const string twitter_consumer_key = "YOUR_TWITTER_CONSUMER_KEY";
	public const string twitter_secret_key = "YOUR_TWITTER_CONSUMER_SECRET";
	
	#endregion
	
	#region OTHER LINKS
	/// <summary>
	/// The same application ID is repeated inside PACKAGE_UNLOCK_ALL_PLAYERS, AMAZON_RATEUS_LINK
	/// and ANDROID_RATEUS_LINK as separate literals rather than built from this constant, so
	/// changing it means editing those strings as well.
	/// </summary>
	public const string GAME_BUNDLE_ID = "com.brilaro.wild.crocodile.sim";
	//Facebook page url
	public const string FACEBOOK_LINK = "http://www.facebook.com/000000000000000";	
	//Twitter page url
	public const string TWITTER_LINK = "http://www.twitter.com/Brilaro";
	
	
	//Amazon AppStore rateUs link...
	public const string AMAZON_RATEUS_LINK = "amzn://apps/android?p=com.brilaro.wild.crocodile.sim";
	//iTunes AppStore rateUs link for iOS7...
	public const string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/idYOUR_APPSTORE_ID?at=YOUR_AFFILIATE_TOKEN";
	//iTunes AppStore rateUs link...
	public const string iOSAppStoreURLFormat = "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_APPSTORE_ID";
	//PlayStore url
	public const string ANDROID_RATEUS_LINK ="market://details?id=com.brilaro.wild.crocodile.sim";	
	#endregion

	#region GameConstants
	/// <summary>
	/// Skipping a level and completing one are both set to 50; they are separate constants, so
	/// either can change without the other.
	/// </summary>
	public const int COINS_TO_SKIP_LEVEL=50;
	public const int LEVEL_COMPLETE_REWARD=50;
	
	/// <summary>
	/// AdsCounter is a mutable static rather than a const: it starts at 0 when the class is first
	/// initialized and then holds whatever any caller last wrote, shared across the whole program.
	/// </summary>
	public static int AdsCounter = 0; 
	#endregion
	
	#region Scene Names
	/// <summary>
	/// All three episode scene names hold the same string, so every episode maps to one scene name;
	/// only SCENE_MENU differs.
	/// </summary>
	public const string SCENE_EPISODE1 = "GamePlayScene";
	public const string SCENE_EPISODE2 = "GamePlayScene";
	public const string SCENE_EPISODE3 = "GamePlayScene";
	public const string SCENE_MENU = "MenuScene";
	/// <summary>
	/// levelsPerEpisode (24) matches the number of entries in the single row of totalFoodPerLevel.
	/// </summary>
	public const int levelsPerEpisode = 24;

	#endregion	
	
	#region Complete Reward Achievement
	//Acid Achievements Awards
	public const int ACIDFBFANCOMPLETEDREWARD = 10;
	public const int ACIDSUPPORTERCOMPLETEDREWARD = 10;
	public const int ACIDTWITTERANNOUNCERCOMPLETEDREWARD = 10;
	public const int ACIDRIDERCOMPLETEDREWARD = 5;
	public const int ACIDDRIVERCOMPLETEDREWARD = 10;
	public const int ACIDPARKERCOMPLETEDREWARD = 20;
	public const int ACIDBUSMANCOMPLETEDREWARD = 40;
	public const int ACIDHONKERCOMPLETEDREWARD = 5;
	public const int ACIDLASHERCOMPLETEDREWARD = 10;
	public const int ACIDCHAUFFEURCOMPLETEDREWARD = 15;
	public const int ACIDCABBYCOMPLETEDREWARD = 20;
	public const int ACIDTHIRLLLOVERCOMPLETEDREWARD = 0;
	public const int ACIDMASTERBLASTERCOMPLETEDREWARD = 50;
	public const int ACIDTURNKEYCOMPLETEDREWARD = 75;
	public const int ACIDEXPLORERCOMPLETEDREWARD = 0;
	public const int ACIDSHOPPINGKINGCOMPLETEDREWARD = 50;
	public const int ACIDALLOUTCOMPLETEDREWARD = 75;
	public const int ACIDMANOFMEANSCOMPLETEDREWARD = 0;
	#endregion
	
	#region AdController
	public const string PUBLISHER_ID = "YOUR_PUBLISHER_ID";
	public const string CROSSPROMOTION_ID_ANDROID = "YOUR_CROSSPROMOTION_AD_UNIT_ID_ANDROID";
	#endregion
	
	#region MerryCat game play attributes 
	
	public const string EMPTY_BODY = "EmptyBody";
	public const string SPELL_CAST_BODY = "SpellCastBody";
	public const string CAMERA_COLLIDER = "CameraCollider";

	/// <summary>
	/// PLAYER_TOTAL_HEALTH is 20; set against the damage values below (melee 1, fireball 2, thunder
	/// 4), that equals 20, 10 or 5 hits of one kind.
	/// </summary>
	public const int PLAYER_TOTAL_HEALTH = 20;
	public enum LevelType {HUMAN_KILLING, BOAT_DESTRUCTION, ANIMAL_KILLING};
	/// <summary>
	/// LevelType members take implicit values 0, 1 and 2 in declaration order; currentLevelType is
	/// mutable static state, so until something assigns it, it holds default(LevelType), which is
	/// HUMAN_KILLING.
	/// </summary>
	public static LevelType currentLevelType;

	/// <summary>
	/// Spell constants pair by FIRE_ and THUNDER_ prefix: an ID, a damage value, a gem cost, a coin
	/// cost and an amount on purchase.
	/// </summary>
	public const int FIRE_SPELL_ID = 0;
	public const int THUNDER_SPELL_ID = 1;

	public const int MELEE_ATTACK_DAMAGE = 1;
	public const int FIREBALL_SPELL_DAMAGE = 2;
	public const int THUNDER_SPELL_DAMAGE = 4;

	public const int FIRE_SPELL_GEM_COST = 1;
	public const int THUNDER_SPELL_GEM_COST = 1;

	public const int FIRE_SPELL_COINS_COST = 250;
	public const int THUNDER_SPELL_COINS_COST = 250;


	/// <summary>
	/// Worked pairing: fire has a gem cost of 1, a coin cost of 250 and a purchase amount of 3;
	/// thunder shares both costs, has a purchase amount of 2 and double the fireball damage (4
	/// versus 2).
	/// </summary>
	public const int FIRE_SPELL_AMOUNT_ON_PURCHASE = 3;
	public const int THUNDER_SPELL_AMOUNT_ON_PURCHASE = 2;

	public const string BLOODY_SCREEN = "BloodyScreen";	
	#endregion
	
	#region MerryCatGamePlay camera and destination positions
	public const string CAM_POS_1 = "CameraPosition1";
	public const string CAM_POS_2 = "CameraPosition2";
	public const string CAM_POS_3 = "CameraPosition3";
	public const string CAM_POS_4 = "CameraPosition4";
	public const string CAM_POS_5 = "CameraPosition5";

	/// <summary>
	/// The three ranges nest from widest to narrowest, 60 then 30 then 4, and are whole numbers
	/// since they are int.
	/// </summary>
	public const int VISIBLE_RANGE = 60;
	public const int DETECTION_RANGE = 30;
	public const int ATTACK_RANGE = 4;

	/// <summary>
	/// DEFAULT_SPAWN_POS holds the same string as Tags.defaultPosition; the two are independent
	/// literals, so a rename has to touch both.
	/// </summary>
	public const string DEFAULT_SPAWN_POS = "DefaultPosition";
	public const string QUEST_DOLPHIN_TARGET = "QuestDolphinTarget";
	public const string SPAWN_POS_1 = "SpawnPosition1";
	public const string SPAWN_POS_2 = "SpawnPosition2";
	#endregion
	
	#region MerryCatGamePlay gameobjects
	
	/// <summary>
	/// Values are object names and can differ from the member names, spaces included, e.g.
	/// SMALL_SWING is "2 Swings"; the see-saw blades run in reverse, with red as SwingBlade3 and
	/// green as SwingBlade1.
	/// </summary>
	public const string BIG_SWING = "Main Stand";
	public const string BIG_SWING_SEAT = "HangingStand";

	public const string SMALL_SWING = "2 Swings";
	public const string SMALL_SWING_SEAT_1 = "FSwingBlade1";
	public const string SMALL_SWING_SEAT_2 = "FSwingBlade2";

	public const string SEE_SAW_RED_BLADE = "SwingBlade3";
	public const string SEE_SAW_YELLOW_BLADE = "SwingBlade2";
	public const string SEE_SAW_GREEN_BLADE = "SwingBlade1";
	#endregion
	
	#region MerryCatGamePlay coin currencies

	/// <summary>
	/// Each kind's value times its TOTAL_ count gives 6 × 10 + 4 × 15 + 3 × 30 = 60 + 60 + 90 = 210
	/// coins, and 3 × 1 = 3 gems.
	/// </summary>
	public const int COIN_BROZE_CURRENCY = 10;
	public const int COIN_GOLD_CURRENCY = 15;
	public const int COIN_PLATINUM_CURRENCY = 30;
	public const int GEM_CURRENCY = 1;

	public const int TOTAL_BRONZE_COINS = 6;
	public const int TOTAL_GOLD_COINS = 4;
	public const int TOTAL_PLATINUM_COINS = 3;
	public const int TOTAL_GEMS = 3;

	public const string COIN_MESH = "pCylinder1";
	public const string COIN_SPARKLE_MESH = "pPlane1";
	
	#endregion

	#region MerryCatStore
	//Hints cost and count
	public const int HINT_ON_PURCHASE = 3;
	/// <summary>
	/// A hint purchase pairs HINT_ON_PURCHASE (3 hints) with HINT_PRICE (2).
	/// </summary>
	public const int HINT_PRICE = 2;

	#endregion

	#region MerryCat game scenarios NPCs

	/// <summary>
	/// Sound indices restart at 0 in each group, so a value is unique only within its group:
	/// SOUND_MEOW, SOUND_MAN, SOUND_COIN_1, SOUND_VASE, SOUND_BALL and SOUND_CHALLENGE_AREA are all
	/// 0.
	/// </summary>
	public const int SOUND_MEOW = 0;
	public const int SOUND_EAT = 1;

	public const int SOUND_MAN = 0;
	public const int SOUND_BOY = 1;
	public const int SOUND_GIRL = 2;

	public const int SOUND_COIN_1 = 0;
	public const int SOUND_COIN_2 = 1;
	public const int SOUND_COIN_3 = 2;
	public const int SOUND_GEM = 3;

	public const int SOUND_VASE = 0;
	public const int SOUND_GLASS = 1;

	public const int SOUND_BALL = 0;
	public const int SOUND_BOX = 1;
	public const int SOUND_BOOK = 2;
	public const int SOUND_BLOCK = 3;
	public const int SOUND_PLATE = 4;
	
	public const int SOUND_CHALLENGE_AREA = 0;
	
	/// <summary>
	/// Required counts for challenge goals, e.g. 16 for PLANTS_FIND_REQUIRED.
	/// </summary>
	public const int FALLEN_BOOKS_REQUIRED = 6;
	public const int BALLS_HIT_REQUIRED = 2;
	public const int BROKEN_VASE_REQUIRED = 4;
	public const int DISTURBANCE_REQUIRED = 2;
	public const int SPEAKER_JUMPS_REQUIRED = 3;
	public const int PLANTS_FIND_REQUIRED = 16;

	public const string TEEN_BOY_CHALLENGE_GIVER = "";
	public const string DOLPHIN_CHALLENGE_GIVER = "";
	public const string OCTOPUS_CHALLENGE_GIVER = "";
	public const string TURTLE_CHALLENGE_GIVER = "";
	public const string RED_DRAGON_CHALLENGE_GIVER = "";

	#endregion
	
	#region MerryCatGamePlay levelDependantQuests

	//EPISODE 1
	public const int NECKLACE_ID = 25; //CHALLENGE_1 COMPLETE	
	/// <summary>
	/// Quest item IDs are plain ints grouped by episode; their decimal text reappears in
	/// ARROW_TARGETS, e.g. NECKLACE_ID 25 and CROWN_ID 225 open row 0, and TREATURE_ID 210 is that
	/// row's third entry.
	/// </summary>
	public const int CROWN_ID = 225; //CHALLENGE_5 COMPLETE
	public const int JEWELBOX_ID = 425; //CHALLENGE_9 COMPLETE
	public const int PURPLENECLACE_ID = 30; //CHALLENGE_2 COMPLETE 
	public const int SUNBATH_ID = 625;//CHALLENGE_16 COMPLETE 
	public const int BEACH_ID = 725;//CHALLENGE_15 COMPLETE 
	public const int SEAHORSE_ID = 925; //CHALLENGE_10 Complete

	public const int SILVERCROWN_ID = 230; // CHALLENGE_11 COMPLETE
	public const int GOLDCROWN_ID = 235;//CHALLENGE_3 COMPLETE
	public const int SEASHELL_ID = 525; //CHALLENGE_12 COMPLETE 
	public const int REDJEWELS_ID = 430; //CHALLENGE_13 COMPLETE
	public const int REDNECLACE_ID = 435; //CHALLENGE_14 COMPLETE
	public const int BLUECROWN_ID = 235;//CHALLENGE_4 COMPLETE 

	public const int LOSTKINGDOM_ID = 100;//Episode1 challenge3
	public const int RUIN_ID = 150; //episode1 challenge1
	public const int MIRROR_ID = 200; //Episode1 challenge4
	public const int BEADCROWN_ID = 300;//episode1 challenge2

	//<---------------EPISODE 2------------------->
	public const int FRUIT_ID = 1500;
	public const int ROASTEDCRAB_ID = 1510;
	public const int OCTOPUSFOOD_ID = 1520;

	public const int PROTEIN_ID = 1300;
	public const int GOLD_BISCUIT_ID = 1310;
	public const int TURTLE_MEDICINE_ID = 1320;

	public const int MAGICBOOK_ID = 1400;
	public const int SCRIPTURES_ID = 1410;

	public const int TROPHIES_ID = 2000;
	public const int BOTTLES_FOR_MERMAID_ID = 2010;
	public const int GOLDCOIN_ID = 2020;

	public const int SEA_SHELL_NECKLACE_ID = 35;
	public const int GOLD_NECKLACE_ID = 40;

	public const int TREATURE_ID = 210;
	public const int BEADS = 1000;
	/// <summary>
	/// SEAHORSE_CAVE_SAVE_ID 5000 is the only target in the last ARROW_TARGETS row.
	/// </summary>
	public const int SEAHORSE_CAVE_SAVE_ID = 5000;

	//EPISODE 3
	public const int SAVE_SINKING_BOY = 500;
	public const int SNACKS_ID = 650;
	public const int DIAMOND_ID = 1200;
	public const int RUBY_ID = 1400;
	public const int GOLDENFISH_ID = 1600;
	public const int CLOCK_ID = 1700;
	public const int FOOD_ID = 9;
	public const int DOLPHIN_FOOD_ID = 600;
	public const int HERB_JUICE_ID = 414;
	public const int GOLDEN_KEY_ID = 121;
	public const int DOLPHIN_RACE_ID = 122;
	public const int ESCORT_DOLPHIN_ID = 123;
	
	//Episode1
	public const int NAVIGATION_TUTORIAL_ID = 0;

	//Episode2
	public const int UP_NAVIGATION_TUTORIAL_ID = 1;

	//Episode3
	public const int DOWN_NAVIGATION_TUTORIAL_ID = 2;
	/// <summary>
	/// Tutorial IDs 0 to 4 follow the order of TUTORIAL_DESCRIPTION, so ATTACK_TUTORIAL_ID 3
	/// selects the attack text and COLLECT_ITEM_TUTORIAL_ID 4 the collect text; each text uses
	/// Unity rich-text size tags for a size-60 heading and a size-50 body.
	/// </summary>
	public const int ATTACK_TUTORIAL_ID = 3;
	public const int COLLECT_ITEM_TUTORIAL_ID = 4;

	public const int CHALLENGES_PER_AREA = 12;

	/// <summary>
	/// EVENT_ required counts, e.g. 7 dropped books or 3 chicken scares; they are independent of
	/// the similarly named counts above, which hold different numbers (FALLEN_BOOKS_REQUIRED is 6).
	/// </summary>
	public const int EVENT_DROPPED_BOOKS_REQUIRED = 7;
	public const int EVENT_BROKEN_GLASS_REQUIRED = 6;
	public const int EVENT_BALL_HITS_REQUIRED = 4;
	public const int EVENT_DROPPED_PLATES_REQUIRED = 4;
	public const int EVENT_BROKEN_VASE_REQUIRED = 5;
	public const int EVENT_MGR_SPUN_REQUIRED = 4;
	public const int EVENT_TIMES_CHICKEN_SCARE_REQUIRED = 3;
	public const int EVENT_TIMES_STEAK_SMELL_REQUIRED = 4;

	public const string PURCHASE_EFFECT = "PurchaseEffect";
	public const string Greencrown = "Greencrown";

	/// <summary>
	/// A rectangular 1 × 24 array, read as totalFoodPerLevel[0, level] for level 0 to 23; for
	/// example [0, 9] is 7. It is static but not readonly, so the whole array reference can be
	/// replaced at runtime.
	/// </summary>
	public static int[,] totalFoodPerLevel = {{1, 2, 3, 4, 5, 6, 1, 2, 3, 7, 4, 8, 5, 8, 6, 9, 10, 11, 7, 8, 12, 13, 14, 15}};
	
	/// <summary>
	/// CHALLENGE_REWARD (50) and CHALLENGE_GEMS_REWARD (4) are mutable statics, unlike the const
	/// rewards above, so their current value can differ from the one written here.
	/// </summary>
	public static int CHALLENGE_REWARD = 50;
	public static int CHALLENGE_GEMS_REWARD = 4;

	public const string tweetText = "Be a wild crocodile and take revenge on humans!  #Mobile #game  #CrocodileAttack from @brilaro http://link.example/game";

	/// <summary>
	/// CHALLENGE_TIME is also a mutable static, with an initial value of 60.
	/// </summary>
	public static int CHALLENGE_TIME = 60;

	// Tutorials' Texts.
	public static readonly string[] TUTORIAL_DESCRIPTION = {"<size=60>Tutorial:</size>\n<size=50>Move forward towards\ncheckpoint.</size>", 
		"<size=60>Tutorial:</size>\n<size=50>Move upwards towards\ncheckpoint.</size>", 
		"<size=60>Tutorial:</size>\n<size=50>Move downwards towards\ncheckpoint.</size>",
		"<size=60>Tutorial:</size>\n<size=50>Press attack button to\nexecute melee attack.</size>",
		"<size=60>Tutorial:</size>\n<size=50>Go near the item to\ncollect it.</size>"};

	// How much should player take to do finish challenges.
	public static readonly int[][] CHALLENGE_TIMER = { 
		new int[]{150, 110, 110, 130},
		new int[]{300, 220, 300, 200}, 
		new int[]{110, 150, 140},
		new int[]{130, 150, 190, 230}, 
		new int[]{250, 210, 170, 230, 250}, 
		new int[]{200, 240, 200, 350, 650}, 
		new int[]{200, 150, 120}, 
		new int[]{240, 150, 200}, 
		new int[]{170, 210}, 
		new int[]{200, 200, 170},
		new int[]{200}};

	//Score for each challenge
	public static readonly int[][] CHALLENGE_SCORES = {
		new int[]{50, 60, 50, 80}, 
		new int[]{60, 100, 70, 100},
		new int[]{40, 90, 120}, 
		new int[]{70, 160, 200, 210}, 
		new int[]{90, 170, 250, 300, 250}, 
		new int[]{50, 90, 180, 190, 200, 220}, 
		new int[]{60, 60, 70}, 
		new int[]{80, 100, 140}, 
		new int[]{80, 160}, 
		new int[]{60, 80, 120},
		new int[]{100}};

	//Gold Reward for each challenge
	public static readonly int[][] CHALLENGE_COINS = {
		new int[]{20, 35, 20, 35}, 
		new int[]{30, 45, 35, 50}, 
		new int[]{20, 25, 45}, 
		new int[]{20, 45, 60, 70}, 
		new int[]{30, 50, 80, 80, 70}, 
		new int[]{20, 35, 60, 40, 50, 60}, 
		new int[]{60, 60, 70}, 
		new int[]{80, 100, 140}, 
		new int[]{80, 160}, 
		new int[]{60, 80, 120},
		new int[]{150}};

	//Gem Reward in each challenge
	public static readonly int[][] CHALLENGE_GEMS = {
		new int[]{0, 0, 0, 0}, 
		new int[]{0, 1, 0, 0}, 
		new int[]{0, 0, 1}, 
		new int[]{0, 1, 1, 0}, 
		new int[]{0, 1, 2, 1, 1}, 
		new int[]{0, 0, 1, 1, 1, 1}, 
		new int[]{0, 0, 1}, 
		new int[]{0, 1, 1}, 
		new int[]{0, 1}, 
		new int[]{0, 0, 1},
		new int[]{1}};

	/// <summary>
	/// The timer, score, coin and gem tables above, this one and ARROW_TARGETS below each have 11
	/// rows indexed by area, with inner entries indexed by challenge, so one [area][challenge] pair
	/// reads across all of them: [1][1] gives timer 220, score 100, coins 45, gems 1, the Lost
	/// Kingdom text here and arrow target "100", which is LOSTKINGDOM_ID. Rows differ in length, so
	/// check a row's Length before indexing. readonly fixes only the outer array reference; the
	/// elements stay writable.
	/// </summary>
	public static readonly string[][] CHALLENGE_DESCRIPTION = {
		//EPiSODE 1
		new string[]{"Find Red Necklace.", 
			"Find White Crown", 
			"Find Lost Treasure", 
			"Find Big Pearl. \nLook for Sea Shells"}, 

		new string[]{"Explore the remnants of famous Ruins.",
			"There is a Lost Kingdom somewhere. Find it.",
			"Look Up for Ruby Necklace.",
			"Find Gold Crown enriched with beads."},

		new string[]{"Fishermen dropped some tasty food. Find and taste it. ",
			"Travel to Mysterious Island",
			"Take Sun Bath."},

		//EPISODE 2
		new string[]{"Get Green Crown",
			"Maybe it's time to decorate the home. Find Treasure and Jewels to make your home beautiful.",
			"Find Gold Necklace full of beads.",
			"Continuing the decoration!. Find Mirror now."},

		new string[]{"Save the boy on sinking boat and lead him to an island",
			"I heard there are some Diamonds undersea. Get them for me.",
			"Ummm...Ok...Can you bring me some Rubies now.",
			"I love golden colored fish. Can you BRING me?",
			"Sea contains lost Treasure. I need Treasure Box. Help me."},

		new string[]{"So...Hungry. Bring me something to Eat and we can be friends.",
			"Ok! Maybe I ate too much. I need some Herb Juice to get well.",
			"There is one shiny Golden Key nearby. Can you find it for me?? Please!!??",
			"Feeling Bored!! Want to RACE!!??",
			"My friend is lost. Can you guide him out of valley??."},

		//EPISODE 3
		new string[]{"There are some Fruits. Can you bring them to me?",
			"There is a Roasted Crab. Can you bring it to me?",
			"Its like I'm always hungry. Bring me more food."},

		new string[]{"I'm health concious. I need some Protein. Get me some.",
			"Bring me Gold Biscuits",
			"I'm not feeling well. Can you get me something to Heal myself?"},

		new string[]{"There is a book. It contains ummm...Black Magic. Find it.",
			"There are some Ancient Scrolls. Find it for educational purposes."},

		new string[]{"There are precious Trophies Nearby. Find them",
			"I saw some Energy Drinks. Get them.",
			"Find the Gold Coins lying nearby. Get rich or die Trying"},		 
		
		new string[]{"Save Sea Horse in the Cave"} 
	};
	
	//How arrow should guide corresponding to current quest index
	public static readonly string[][] ARROW_TARGETS = {
		//EPiSODE 1
		new string[]{"25", "225", "210", "525"},	//index=0 arrows target Neclace, crown, lostTreasure, seaShell
		new string[]{"150", "100", "435", "300"},	//index=1 arrows target ruins, lostKingdom, neclace, crown
		new string[]{"9", "725", "625"},			//index=2 arrows target fruits, beachBath, sunBath

		//EPISODE2
		new string[]{"235", "430", "40", "200"},	//index=3 arrows target crown, rubyJewels, goldNeclace, mirror
		new string[]{"500", "1200", "1400", "1600", "210"}, 	//index=4 arrows target island, diamond, ruby, fish, treasure chest
		new string[]{"600", "414", "121", "1900", "825", "123"},//index=5 arrows target dolphin, herb, key, lassoDolphin, dolphinRace side by side

		//EPISODE 3 target
		new string[]{"1500", "1510", "1520"},	//index=6 arrows target fruit, crab, octopusFood
		new string[]{"1300", "1310", "1320"},	//index=7 arrows target protein, biscuit, turtleMedicine
		new string[]{"1400", "1410"},			//index=8 arrows target magicBook, scrolls
		new string[]{"2000", "2010", "2020"},	//index=9 arrows target Trophy, bottle, coins

		//GenericQuest Target		
		new string[]{"5000"}					//index=10 arrows target generic sea horse release cage
	};

	public static readonly string[] TIPS = {"Any purchase will remove ads.", "Directional arrow will always guide towards destination.", "Try different  outfits in selection menu."};

	/// <summary>
	/// PLAYER_PRICES has 7 entries starting with 0, so index 0 is free and later indices are priced
	/// at 1000 or 2000.
	/// </summary>
	public static readonly int[] PLAYER_PRICES = {0, 1000, 2000, 2000, 2000, 2000, 2000};

	public static readonly string[] PLAYER_NAME = {"Name_1", "Name_2", "Name_3"}; //Change title in Game menu if there is any change in index order of these names

	public static readonly string[] PLAYER_DESCRIPTION = {"A skilled predator and survivor.", "The most powerful wolf ever existed on earth.", "Half animal half machine. Does not need to eat anything to survive."};
	
	/// <summary>
	/// attack, speed and jump each have 9 entries, the same count as catNames and the two cat price
	/// arrays, so index i describes one character across all of them; e.g. index 8 has attack 8,
	/// speed 8, jump 7, 0 coins and 11 gems. These arrays are not readonly, so both their elements
	/// and the references can change.
	/// </summary>
	public static float[] attack ={2f, 3f, 3f, 4f, 4f, 4f, 5f, 7f, 8f}; // From 1 to 10
	public static float[] speed ={2f, 2f, 3f, 4f, 4f, 5f, 5f, 6f, 8f}; // From 1 to 10
	public static float[] jump ={3f, 3f, 4f, 3f, 4f, 4f, 5f, 5f, 7f}; // From 1 to 10

	public static readonly string[] catNames = {"Name_1", "Name_2", "Name_3", "peaches", "poppy", "mittens", "misty", "smokey", "daisy"};
	/// <summary>
	/// Cat coin and gem prices pair by index, and an index can carry both: index 1 is 700 coins and
	/// 5 gems, index 4 is 1320 coins and 0 gems, and index 0 is 0 and 0.
	/// </summary>
	public static int[] catPriceCoins = {0, 700, 850, 850, 1320, 1450, 920, 1700, 0}; 
	public static int[] catPriceGems = {0, 5, 5, 2, 0, 0, 5, 0, 11};

	/// <summary>
	/// Accessory prices follow the same index rule: hats have 6 entries, glasses 5 and shoes 5,
	/// each coin array matching its gem array in length; every shoe is 450 coins and 3 gems.
	/// </summary>
	public static int[] hatPriceCoins = {110, 150, 180, 210, 250, 0};
	public static int[] hatPriceGems = {0, 1, 2, 2, 2, 3};
	
	public static int[] glassesPriceCoins = {190, 210, 230, 290, 300};
	public static int[] glassesPriceGems = {0, 1, 2, 2, 2};

	public static int[] shoesPriceCoins = {450, 450, 450, 450, 450};
	public static int[] shoesPriceGems = {3, 3, 3, 3, 3};

	/// <summary>
	/// repeatingNotiTimeOut (96) is four times repeatingNotiTime (24), and onceNotiTime is 3; all
	/// three are long and mutable statics.
	/// </summary>
	public static long repeatingNotiTime = 24;
	public static long repeatingNotiTimeOut = 96;
	public static long onceNotiTime = 3;

	/// <summary>
	/// The one-time and repeating notifications use distinct IDs, 0 and 1.
	/// </summary>
	public static int oneTimeNotiId = 0;
	public static int repeatNotiId  = 1;

	public static string notiHeading = "Crocodile Attack 2016";
	public static string onceNotiDescription = "Crocodile is ready for action";

	public static string repeatNotiDescription = "Come back. Crocodile is hungry!";
	#endregion
	      
}

using UnityEngine;

/// <summary>
/// Singleton that stores the game and sound states and, on each state change, switches menus, shows
/// ads and plays sounds.
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
    // An enumeration for different States
    public enum GameState
    {
        INTRO,
        MAINMENU,
        EPISODEMENU,
        LEVELSELECTIONMENU,
        VEHICLESELECTIONMENU,
        CAMERAROTATION,
        CRASHED,
        TIMEOVER,
        PAUSED,
        GAMEPLAY,
        RATEUS,
        OUTOFCOINS,
        STORE,
        LEVELCOMPLETE,
        LEVELFAIL,
        LEVELSKIP,
        LEVELSETTINGS,
        PAUSEMENU,
        THANKYOU,
        EPISODEUNLOCK,
		LOADING,
		REWARDMENU,
		UNLOCKALLLEVELS,
		LOCKEDLEVELUNLOCK,
		DOOROPENED,
		TUTORIAL,
        DOORCLOSED,
		ATTACKINSTRUCTIONS,
        Escape,
        EVOLVEMENU,
        FAMILYMENU,
        PLAYERSELECTIONMENU,
        BUYMOREHINTS
    }

    public enum SoundState
    {
        BUTTONCLICKSOUND,
        MUTESOUND,
        UNMUTESOUND,
        MENUSOUND,
        LEVELCOMPLETIONSOUND,
        STINGBOMBSOUND,
        PREYEATSOUND,
        PLAYERATTACKSOUND,
        DIGSOUND,
        PLAYERRUNSOUND,
        PLAYERDEATHSOUND,
        WATERSPLASHSOUND,
        PLAYERHEALTHDOWNSOUND,
        PREYATTACKSOUND,
        PREYDEATHSOUND,
        MUTEMUSIC,
        UNMUTEMUSIC,
        HITSOUND,
        THUNDERSOUND,
        RAINSOUND,
        NIGHTBGSOUND,
        GAMEPLAYSOUND,
        SCREAMSOUND,
        LEVELFAIL,
        GRABEATSOUND,
        NONE
    }

    public enum DebugType
    {
        LOG, ERROR, WARNING
    }
    public enum GameDebug
    {
        ON, OFF
    }
    public GameDebug gameLog;
    public enum GameMode
    {
        CAREER,
        MASSACRE
    }

    #region Delegates

    public delegate void StateHandler(GameState state);

    public event StateHandler OnStateChange;

    #endregion

    #region Private Member Variables
    private GameState previousGameState;
    private GameState currentGameState;
    private SoundState currentSoundState;
    /// <summary>
    /// Starts true so the first main menu after launch shows an ad; it is cleared only where that
    /// ad is shown.
    /// </summary>
    private bool gameLaunch = true;
    private int RateUsCount;
    #endregion
    /// <summary>
    /// UserPrefs.Load runs first so the isSound check below reads saved values, not defaults.
    /// </summary>
    void Start()
    {
        // load the playerprefs
        UserPrefs.Load();
        // The ad counter is reset to 0 on every launch.
        Constants.AdsCounter = 0;
        GAManager.Instance.LogDesignEvent("GameLaunch:Splash");
        // check if the sound needs to be muted
        if (!UserPrefs.isSound)
        {
            SoundManager.Instance.MuteMusic();
        }
        Debug.Log("dev--GmaeManager--Start");
        AdsMananger.Instance.playBannerAds(AdsMananger.BANNER_TYPE_INDEX.BANNER_INDEX0);
    }
    // A function to return the current state of the game
    public GameState GetCurrentGameState()
    {
        return currentGameState;
    }
    public GameState GetPreviousGameState()
    {
        return previousGameState;
    }
    // A function to return the current state of the sound played
    public SoundState GetSoundState()
    {
        return currentSoundState;
    }
    // Private function to set the current state of the game
    private void SetGameState(GameState state)
    {
        // The old state is kept before overwriting, so GetPreviousGameState returns the state just
        // left. Setting the same state twice makes previous equal current.
        previousGameState = currentGameState;
        currentGameState = state;
    }
    // Private function to set the current state of the sound state
    private void SetSoundState(SoundState state)
    {
        currentSoundState = state;
    }
    private void InstRateUs()
    {
    }
    // A function to change the game state, accessed by other scripts
    public void ChangeState(GameState state)
    {
        // set the state to be changed
        SetGameState(state);

        // inform the menu manager to show the menu corresponding 
        // to the menu
        SubMenuManager.Instance.SwitchMenu(state);
        // The new state is already stored here, so the previous-state checks below see the state
        // being left, not the one entered.
        switch (currentGameState)
        {
            // These states trigger nothing extra here.
            case GameState.CRASHED:
            case GameState.TIMEOVER:
            case GameState.PAUSED:
            case GameState.LEVELCOMPLETE:
                break;
            case GameState.GAMEPLAY:
                RateUsCount++;
                GAManager.Instance.LogDesignEvent("PlayArea:Start");
                AdsManager.Instance.DisplayAd();
                break;
            // An ad shows when arriving from player selection, the pause menu or gameplay, or on
            // the first main menu after launch.
            case GameState.MAINMENU:
                // if the state was coming from playerSelection menu or  pause menu, then show the ads
                if (GameManager.Instance.GetPreviousGameState() == GameState.PLAYERSELECTIONMENU || GameManager.Instance.GetPreviousGameState() == GameState.PAUSEMENU || gameLaunch || GameManager.Instance.GetPreviousGameState() == GameState.GAMEPLAY)
                {
                    AdsManager.Instance.DisplayAd();
                    gameLaunch = false;
                }
                break;
        }
    }
    //update the game state based on sound action
    public void ChangeState(SoundState soundState)
    {
        SetSoundState(soundState);
        SoundManager.Instance.PlaySound();
    }
    // update the game state with both player and sound action
    // player has chosen to purchase package and sound is played when clicked 
    public void ChangeState(SoundState soundState, GameState gameState)
    {
        Debug.Log("dev--GameManager--ChangeState状态:" + gameState);
        if (gameState == GameState.LEVELSETTINGS)
        {
            MyAdvertisementManager.OnShowNativeAds(3);
        }

        if (gameState == GameState.MAINMENU)
        {
            // Entering MAINMENU this way requests a full-screen video here, and
            // ChangeState(GameState) may also show an ad for the same entry.
            AdsMananger.Instance.playerFullVideo(null, "", AdsMananger.VIDEO_TYPE_INDEX.VIDEO_INDEX0);
        }
        if (gameState == GameState.PLAYERSELECTIONMENU)
        {
            Debug.Log("GameManager--ChangeState-皮肤界面");
            MyAdvertisementManager.OnShowBannerAds(true);
            MyAdvertisementManager.OnShowNativeAds(3);
        }
         
        if (gameState == GameState.LEVELSELECTIONMENU)
        {
            
            Debug.Log("GameManager--ChangeState-MAINMENU-关卡界面");
            MyAdvertisementManager.OnShowNativeAds(3);
            MyAdvertisementManager.OnShowBannerAds(false);
        }

        if (gameState == GameState.GAMEPLAY)
        {
            Debug.Log("GameManager--ChangeState-开始游戏");
            MyAdvertisementManager.OnShowBannerAds(true);
            MyAdvertisementManager.OnShowNativeAds(3);
        }

        if (gameState == GameState.PAUSEMENU)
        {
            // Pause, level complete and level fail pass 10, where the other menus pass 3.
            MyAdvertisementManager.OnShowNativeAds(10);
        }

        if (gameState == GameState.LEVELCOMPLETE)
        {
            MyAdvertisementManager.OnShowNativeAds(10);
        }

        if (gameState == GameState.LEVELFAIL)
        {
            MyAdvertisementManager.OnShowNativeAds(10);
        }
        // The sound is handled before the game state change and its menu switch.
        ChangeState(soundState);
        ChangeState(gameState);

    }
    // A function to purchase the package
    public void PurchasePackage(string package)
    {
        // purchase the package
        SingletonForScripts<StoreManager>.Instance.PurchasePackage(package);
        // log the number of players trying to access the iapp
        GAManager.Instance.LogDesignEvent("Store:IAP:Try:" + GetPackagePrice(package));
    }

    // A function to restore the purchases
    public void Restore()
    {
        // call the method to restore the transactions
        SingletonForScripts<StoreManager>.Instance.RestoreCompletedTransactions();
    }

    // A function to add coins
    public void AddCoins(int coins)
    {
        // Coins go to both the spendable total and the lifetime collected count; SubtractCoins
        // lowers only totalCoins.
        UserPrefs.totalCoins += coins;
        UserPrefs.coinsCollected += coins;
        // save the results in playerprefs
        UserPrefs.Save();
    }

    // A function to add gems
    public void AddGems(int gems)
    {
        // During a challenge a fixed bonus is added on every call, even when gems is 0. For
        // example, AddGems(0) still grants CHALLENGE_GEMS_REWARD, and the 35-gem pack grants 35
        // plus the bonus.
        if (Variables.challengeState)
        {
            UserPrefs.totalGems += Constants.CHALLENGE_GEMS_REWARD;
        }
        UserPrefs.totalGems += gems;
        // save the results in playerprefs
        UserPrefs.Save();
    }
    // A function to subtract coins
    public void SubtractCoins(int coins)
    {
        // No lower bound is applied, so callers must check the balance first or totalCoins goes
        // negative.
        UserPrefs.totalCoins -= coins;
        // save the results in playerprefs
        UserPrefs.Save();
    }

    // A function to subtract gems
    public void SubtractGems(int gems)
    {
        // No lower bound is applied, so callers must check the balance first or totalGems goes
        // negative.
        UserPrefs.totalGems -= gems;
        // save the results in playerprefs
        UserPrefs.Save();
    }
    // Method called from the singleton instance to initiate the purchase results
    public void PurchaseProductResult(string package, bool result, string purchaseData, string signature)
    {
        // Both outcomes are logged, but rewards and the menu notification happen only when result
        // is true.
        Debug.Log("PurchaseProductResult");
        // log the events
        LogGAEvent(package, result, purchaseData, signature);
        LogResourceEvent(package);

        // act accordingly based on the result
        if (result == true)
        {
            GAManager.Instance.LogDesignEvent("Shop:IAP:Success");
            // Any successful purchase turns ads off, whichever package was bought.
            UserPrefs.isIgnoreAds = true;
            SoundManager.Instance.PlaySound();
            // Each branch sets the Variables amounts and grants the same amounts. An unmatched
            // package grants no currency but still turns ads off and notifies the menu.
            if (package == "android.test.purchased")
            {
                Variables.currentPackageCoins = 2000;
                Variables.currentPackageGems = 0;
                AddCoins(2000);
                AddGems(0);
                UserPrefs.isCoinsPurchsed = true;
            }
            else if (package == "com.brilaro.mermaid.coins2500gems8")
            {
                Variables.currentPackageCoins = 2500;
                Variables.currentPackageGems = 8;
                AddCoins(2500);
                AddGems(8);
                UserPrefs.isCoinsPurchsed = true;
            }
            else if (package == "com.brilaro.mermaid.coins6500")
            {
                Variables.currentPackageCoins = 6000;
                Variables.currentPackageGems = 0;
                AddCoins(6000);
                AddGems(0);
                UserPrefs.isCoinsPurchsed = true;
            }
            else if (package == "com.brilaro.mermaid.gems35")
            {
                Variables.currentPackageCoins = 0;
                Variables.currentPackageGems = 35;
                AddCoins(0);
                AddGems(35);
                UserPrefs.isCoinsPurchsed = true;
            }
            else if (package == "com.brilaro.mermaid.coins7500gems45")
            {
                Variables.currentPackageCoins = 7500;
                Variables.currentPackageGems = 45;
                AddCoins(7500);
                AddGems(45);
                UserPrefs.isCoinsPurchsed = true;
            }
            else if (package == "com.brilaro.mermaid.vgpseatreasure")
            {
                Variables.currentPackageCoins = 7500;
                Variables.currentPackageGems = 45;
                AddCoins(7500);
                AddGems(45);
                UserPrefs.isCoinsPurchsed = true;
            }
            // This is a separate if rather than part of the else-if chain, because the unlock-all
            // ID matches none of the currency packages.
            if (package == "com.brilaro.wild.crocodile.sim.unlockall")
            {
                for (int i = 0; i < UserPrefs.playerUnlockArray.Length; i++)
                {
                    // The chained assignment sets both the unlock flag and the catData entry.
                    // catData must be at least as long as playerUnlockArray, or indexing throws.
                    UserPrefs.playerUnlockArray[i] = UserPrefs.catData[i].catUnlocked = true;
                }
                UserPrefs.Save();
            }
            MenuManager.Instance.PurchaseProductResult(package, result);
        }
    }

    //A function to log the GA calls of all purchase results
    private void LogGAEvent(string package, bool result, string purchaseData, string signature)
    {
        if (result)
        {
            // Unknown packages, including the unlock-all one, are logged with a price of 0.
            GAManager.Instance.LogBusinessEvent(System.Convert.ToInt32(GetPackagePrice(package)), "UnlockAll", package, purchaseData, signature);
        }
        else
        {
            GAManager.Instance.LogDesignEvent("Store:IAP:Fail:" + GetPackagePrice(package));
        }

    }

    private void LogResourceEvent(string packageID)
    {
        switch (packageID)
        {
            case "android.test.purchased":
            case "com.brilaro.mermaid.coins2500gems8":
            case "com.brilaro.mermaid.coins6500":
            case "com.brilaro.mermaid.gems35":
            case "com.brilaro.mermaid.coins7500gems45":
                break;
            default:
                packageID = "com.brilaro.mermaid.vgpseatreasure";
                break;
        }
    }

    // method to return the package price based on the package type , passed as parameter
    private int GetPackagePrice(string package)
    {
        // Any package ID not listed below returns 0.
        int price = 0;

        // check package type and return the price
        if (package == "android.test.purchased")
        {
            price = 99;
        }
        else if (package == "com.brilaro.mermaid.coins2500gems8")
        {
            price = 99;
        }
        else if (package == "com.brilaro.mermaid.coins6500")
        {
            price = 299;
        }
        else if (package == "com.brilaro.mermaid.gems35")
        {
            price = 499;
        }
        else if (package == "com.brilaro.mermaid.coins7500gems45")
        {
            price = 999;
        }
        else if (package == "com.brilaro.mermaid.vgpseatreasure")
        {
            price = 799;
        }
        // return the price
        return price;
    }

    // a function to add time 
    public void AddTime(float time)
    {
        // FindWithTag returns null when no object has the tag, so this line then throws.
        // RequireReceiver logs an error if nothing on the object handles AddTime.
        GameObject.FindWithTag("Thumb").SendMessage("AddTime", time, SendMessageOptions.RequireReceiver);
    }

    // a method to display the time ...called from the timer script
    public void ShowTime(int time)
    {
        // Throws if no object is tagged TimerText, and logs an error if nothing on it handles
        // ScaledTimerText.
        GameObject.FindWithTag("TimerText").SendMessage("ScaledTimerText", time, SendMessageOptions.RequireReceiver);
    }
    public void Print(string text, DebugType type)
    {

        // gameLog defaults to ON, the enum's first value, unless it is set otherwise in the
        // inspector.
        if (gameLog.Equals(GameDebug.ON))
        {
            switch (type)
            {
                case DebugType.LOG:
                    Debug.Log(text);
                    break;
                case DebugType.ERROR:
                    Debug.LogError(text);
                    break;
                case DebugType.WARNING:
                    Debug.LogWarning(text);
                    break;
                default:
                    break;
            }
        }
    }
}

/*
 * Drives the menu screens as an ordered list of prefabs in MenusArray. Each prefab's name is both
 * the tag of its spawned copy and, once uppercased, a GameManager.GameState name. Navigation moves
 * the currentMenu index, pushes the matching state through ChangeState, spawns the new prefab and
 * destroys the previous copy found by tag. StartMenu builds the first screen from whatever state
 * GameManager holds, the store and other popups are opened on top, and the back key is routed by
 * current state through BackButtonHandling. Reaching the LOADING entry starts the asynchronous
 * load of the gameplay scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuManager : SingeltonBase<MenuManager> {
   
	public GameObject bullPos;
	/// <summary>
	/// Order here is the navigation order; every entry's name must match a scene tag and,
	/// uppercased, a GameState member, or ChangeState throws.
	/// </summary>
	public GameObject [] MenusArray;
    /// <summary>
    /// Index into MenusArray of the screen showing; the Switch methods step it and read neighbours,
    /// so it must stay within the array's bounds.
    /// </summary>
    public int currentMenu;
    public bool isVehicleMenuPresent;

    GameObject bullObj;
    //LoadSceneAsync是一个异步进程
    AsyncOperation async;

    /// <summary>
    /// The state is set before StartMenu, which branches on it, so the first load builds the main
    /// menu.
    /// </summary>
    private void Start()
    {
        //在开始界面的游戏状态
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.MAINMENU);
        StartMenu();
        Debug.Log("devA--MenuManager--Start");
    }

    private void GoToGamePlay()
    {
        Debug.Log("devA--MenuManager--GoToGamePlay");
        // The operation is only stored in async; nothing here waits on it.
        async=Application.LoadLevelAsync("GamePlayScene");
    }

    private void Update()
    {
        //检测手机按键
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackButtonHandling();
        }
    }

    /// <summary>
    /// Spawns the screen for the current state from Resources and aligns currentMenu with
    /// MenusArray, so later Switch calls step from the right entry. LEVELSELECTIONMENU and
    /// VEHICLESELECTIONMENU give index 2, PLAYERSELECTIONMENU gives 1, and the store, evolve and
    /// family branches leave the index unchanged. Any unlisted state falls back to the main menu
    /// and resets the state to match.
    /// </summary>
    public void StartMenu() {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.MAINMENU)
        {
            Instantiate(Resources.Load("uGUIMenus/MainMenu"));
            currentMenu = 0;
        }

        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.LEVELSELECTIONMENU)
        {
            Destroy(bullObj);
            Instantiate(Resources.Load("uGUIMenus/LevelSelectionMenu"));
            currentMenu = 2;
        }
        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.VEHICLESELECTIONMENU)
        {
            Instantiate(Resources.Load("uGUIMenus/PlayerSelectionMenu"));
            currentMenu = 2;
        }
        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.STORE)
        {
            Instantiate(Resources.Load("uGUIMenus/StoreMenu"));
            SingeltonBase<GAManager>.Instance.LogDesignEvent("Store:Open");
        }
        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.EVOLVEMENU)
        {
            Instantiate(Resources.Load("uGUIMenus/EvolveMenu"));
        }
        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.FAMILYMENU)
        {
            Instantiate(Resources.Load("uGUIMenus/FamilyMenu"));
        }
        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.PLAYERSELECTIONMENU)
        {
            currentMenu = 1;
            Instantiate(Resources.Load("uGUIMenus/PlayerSelectionMenu"));
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.PLAYERSELECTIONMENU);
        }
        else
        {
            currentMenu = 0;
            Instantiate(Resources.Load("uGUIMenus/MainMenu"));
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.MAINMENU);
        }
    }

    //游戏界面最主要的切换方法。通过参数currentMenu来控制currentMenu++

    public void SwitchNextMenu() {
        // Trace from 0: the index becomes 1, ChangeState reads MenusArray[1].name, that prefab is
        // spawned and the object tagged with MenusArray[0].name is destroyed. ChangeState runs
        // first so a LOADING entry starts its coroutine before the screen appears.
        currentMenu = currentMenu + 1;
        ChangeState();
        Instantiate(MenusArray[currentMenu]);
        //根据标记名查询当前Prefab Load的GameObject对象，并Destory它
        Destroy(GameObject.FindWithTag(MenusArray[currentMenu - 1].name));
    }

    public void SkipNextAndJumpToAfterThatMenu()
    {
        Debug.Log("devB--MenuManager--SkipNextAndJumpToAfterThatMenu");
        // Jumps two entries, so the screen destroyed below, the one showing before the call, is at
        // currentMenu - 2.
        currentMenu = currentMenu + 2;
        ChangeState();
        MyAdvertisementManager.OnShowNativeAds(3);
        // The index has already moved by two, so the new screen is MenusArray[currentMenu]; going
        // past the array's end throws here.
        Instantiate(MenusArray[currentMenu]);
        Destroy(GameObject.FindWithTag(MenusArray[currentMenu - 2].name)); 
    }

    public void SwitchPreviousMenu() {
        Debug.Log("devA--MenuManager--SwitchPreviousMenu");
        // Trace from 2: the index becomes 1, MenusArray[1] is spawned and the copy tagged with
        // MenusArray[2].name is removed. At 0 the index stays, MenusArray[0] is spawned again and
        // the lookup uses MenusArray[1]'s tag.
        if(currentMenu > 0) {
            currentMenu = currentMenu - 1;
        }

        ChangeState();
        Instantiate(MenusArray[currentMenu]);
        
        Destroy(GameObject.FindWithTag(MenusArray[currentMenu+1].name));   
        //卸载未使用的资源。
        Resources.UnloadUnusedAssets();
      
    }

    public void ReloadCurrentMenu() {
        // The screen showing is dropped and a fresh copy of it made.
        Destroy(GameObject.FindWithTag(MenusArray[currentMenu].name));
        Resources.UnloadUnusedAssets();
        // Destroy takes effect at the end of the frame, so the old and new copies briefly share
        // the tag.
        Instantiate(MenusArray[currentMenu]);
    }

    //搜索当前的枚举游戏状态
    public void ChangeState() {
        // Enum.Parse is case-sensitive by default, so a prefab named LevelSelectionMenu becomes
        // LEVELSELECTIONMENU. A name with no matching member throws ArgumentException. Parsed
        // states missing from the switch, such as STORE, change nothing.
        GameManager.GameState currentState = (GameManager.GameState)Enum.Parse(typeof(GameManager.GameState), MenusArray[currentMenu].name.ToUpper());
        switch(currentState) {
            case GameManager.GameState.MAINMENU: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
                } break;
            case GameManager.GameState.EPISODEMENU: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.EPISODEMENU);
                } break;
            case GameManager.GameState.LEVELSELECTIONMENU: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
                } break;
            case GameManager.GameState.VEHICLESELECTIONMENU: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
            } break;
            // The state is set before the coroutine starts, and the coroutine then moves it on to
            // GAMEPLAY.
            case GameManager.GameState.LOADING: {
                //Start the Game State
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
                //Start Loading Sceen
                StartCoroutine(LoadScene(0.1f));
            }
            break;
            case GameManager.GameState.PLAYERSELECTIONMENU: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PLAYERSELECTIONMENU);
            } break;
        }
    }

    /// <summary>
    /// Passes the state on without a sound argument, unlike the ChangeState calls elsewhere in this
    /// class.
    /// </summary>
    public void ChangeState(GameManager.GameState state) {
        SingeltonBase<GameManager>.Instance.ChangeState(state);
    }

    /// <summary>
    /// Sets STORE first so the back key routes to CloseStore. The current screen is not destroyed,
    /// so the store opens on top of it.
    /// </summary>
    public void OpenStore() {
        Debug.Log("devA--MenuManager--OpenStore");
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        //卸载未使用的资源。
        Resources.UnloadUnusedAssets();
        UserPrefs.currentStoreMenuScreen = 1;
        Instantiate(Resources.Load("Menus/StoreMenu"));
        SingeltonBase<GAManager>.Instance.LogDesignEvent("Store:Open");
    }

    /// <summary>
    /// Does nothing when result is false. On success it refreshes any open player selection screen
    /// so coins and purchase buttons reflect the purchase. The episode, vehicle and gameplay cases
    /// only log or do nothing.
    /// </summary>
    public void PurchaseProductResult(string package, bool result) {
        Debug.Log(SingeltonBase<GameManager>.Instance.GetCurrentGameState());
        if (result) {
            switch (SingeltonBase<GameManager>.Instance.GetCurrentGameState()) {
                case GameManager.GameState.EPISODEMENU: {
                    Debug.Log("enter in purchase episdoe");
                }break;
                case GameManager.GameState.VEHICLESELECTIONMENU: {
                    Debug.Log("enter in purchase vehic");
                }
                break;
                case GameManager.GameState.GAMEPLAY: {
                }
                break;
                case GameManager.GameState.STORE: {
                    // The store replaces the menu it was opened from; a selection menu still open
                    // beneath is refreshed.
                    if (!GameObject.FindGameObjectWithTag("PlayerSelectionMenu")) break;
                    PlayerChoiceHandler pch= GameObject.FindGameObjectWithTag("PlayerSelectionMenu").GetComponent<PlayerChoiceHandler>();
                    pch.setPlayerOnScreen();
                    pch.buyController.setBuyPanel();
                    pch.buyController.setButtonsStatus();
                    pch.buyController.setTotalCoins();
                }break;
                case GameManager.GameState.PLAYERSELECTIONMENU: {
                    // Here the PlayerSelectionMenu-tagged object is expected to be open; unlike
                    // the STORE case there is no presence check before GetComponent.
                    PlayerChoiceHandler pch= GameObject.FindGameObjectWithTag("PlayerSelectionMenu").GetComponent<PlayerChoiceHandler>();
                    pch.setPlayerOnScreen();
                    pch.buyController.setBuyPanel();
                    pch.buyController.setButtonsStatus();
                    pch.buyController.setTotalCoins();
                }break;
            }

            // The thank-you popup is spawned only when none exists, so repeated success callbacks
            // leave a single popup.
            if (!GameObject.FindGameObjectWithTag("LevelThankyou"))
            {
                Instantiate(Resources.Load("uGUIMenus/LevelThankyou"));
            }

            Debug.Log("enter in purchase thank you called.");
        }
    }

    /// <summary>
    /// waitTime only appears in the log. Episodes 1 to 3 all load the same scene; any other value
    /// starts no load and leaves async as it was.
    /// </summary>
    public IEnumerator LoadScene(float waitTime) {
        Debug.Log("进入游戏--MenuManager--LoadScene--"+waitTime);
        switch (UserPrefs.currentEpisode) {
            case 1: {
                async=Application.LoadLevelAsync("GamePlayScene");
            } break;
            case 2: {
                async=Application.LoadLevelAsync("GamePlayScene");
            } break;
            case 3: {
                async=Application.LoadLevelAsync("GamePlayScene");
            } break;
        }
        //Starting game and changing the state of the game
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE, GameManager.GameState.GAMEPLAY);

       // Yielding an AsyncOperation resumes the coroutine once loading finishes; a null async only
       // waits one frame.
       yield return async;
    }

    /// <summary>
    /// Back from the store, by its Back button or the back key.
    /// </summary>
    public void CloseStore() {
        // The store copy must carry the StoreMenu tag; both OpenStore and StartMenu spawn it
        // without destroying the screen beneath.
        Destroy(GameObject.FindWithTag("StoreMenu"));
        //卸载未使用的资源。
        Resources.UnloadUnusedAssets();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
        // The state is restored first so StartMenu rebuilds the screen for that previous
        // state, unless it is still open beneath; a failed level's popup is reopened by the
        // state change alone.
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.LEVELFAIL && !GameObject.FindWithTag(MenusArray[currentMenu].name))
            StartMenu();
    }

    /// <summary>
    /// Popups are closed before anything else. An open thank-you popup is destroyed regardless of
    /// state, and the first switch handles popup states and returns. Only the states it does not
    /// match reach the second switch, which steps back through MenusArray. States in neither switch
    /// ignore the key.
    /// </summary>
    public void BackButtonHandling() {
        Debug.Log("MenuManager--BackButtonHandling--手机返回按钮");
        Debug.Log("devA--MenuManager--BackButtonHandling");
        GameObject targetObj = GameObject.FindWithTag("LevelThankyou");
        if (targetObj != null)
        {
            Destroy(targetObj);
            Resources.UnloadUnusedAssets();
            return;
        }
        switch(SingeltonBase<GameManager>.Instance.GetCurrentGameState()) {
            // During play the key only changes the state to PAUSEMENU; no screen is spawned here.
            case GameManager.GameState.GAMEPLAY: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSEMENU);
                } return;
            case GameManager.GameState.RATEUS: {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
                } return;
            case GameManager.GameState.OUTOFCOINS: {
                // The previous state is restored only when the popup is found; otherwise the state
                // stays OUTOFCOINS.
                targetObj = GameObject.FindWithTag("LevelOutOfCoins");
                if(targetObj != null) {
                    Destroy(targetObj);
                    Resources.UnloadUnusedAssets();
                    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
                }
                } return;
            case GameManager.GameState.STORE: {
                CloseStore();
                } return;
            case GameManager.GameState.LEVELSETTINGS: {
                targetObj = GameObject.FindWithTag("LevelSettings");
                if(targetObj != null) {
                    Destroy(targetObj);
                    Resources.UnloadUnusedAssets();
                    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
                }
                } return;
            case GameManager.GameState.PAUSEMENU: {
                Destroy(GameObject.FindWithTag("LevelExit"));
                //卸载未使用的资源。
                Resources.UnloadUnusedAssets();
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
                // Resuming runs after the state is restored, through the static
                // PauseResume._instance.
                PauseResume._instance.resumeGame();
            } return;
            case GameManager.GameState.THANKYOU:
            {
                Destroy(GameObject.FindWithTag("LevelThankyou"));
                //卸载未使用的资源。
                Resources.UnloadUnusedAssets();
                // Unlike the other popup cases, this restore goes through the single-argument
                // overload without a sound argument.
                SingeltonBase<GameManager>.Instance.ChangeState(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
            }
                return;
            case GameManager.GameState.EPISODEUNLOCK:
            {
                Destroy(GameObject.FindWithTag("LevelUnlockEpisode"));
                //卸载未使用的资源。
                Resources.UnloadUnusedAssets();
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
            }
                return;
            // The back key is ignored while the reward menu is showing.
            case GameManager.GameState.REWARDMENU:
            {
                Debug.Log("devB--MenuManager--REWARDMENU");
            }
                return;
            case GameManager.GameState.LOCKEDLEVELUNLOCK:
            {
                Destroy(GameObject.FindWithTag("LockedLevelSkip"));
                //卸载未使用的资源。
                Resources.UnloadUnusedAssets();
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
            }
                return;
        }
        // Trace: at LEVELSELECTIONMENU with currentMenu 2, SwitchPreviousMenu moves to 1 and takes
        // the new state from MenusArray[1].name. The calls go through the singleton, which is this
        // same manager.
        switch(SingeltonBase<GameManager>.Instance.GetCurrentGameState()) {
            case GameManager.GameState.MAINMENU: {
                Debug.Log("devB--MenuManager--MainMenu");
                } break;
            case GameManager.GameState.EPISODEMENU: {
                    SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
                } break;
                
            case GameManager.GameState.LEVELSELECTIONMENU: {
                    SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
                } break;
                
            case GameManager.GameState.PLAYERSELECTIONMENU: {
                    SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
                } break;
        }
    }
}

/*
 * Runs the gameplay HUD and several game rules. Start loads the feed overlay and sprite references
 * and sets up the UI for the current mode. Each LateUpdate drains the health bar, refills or
 * drains the run bar, counts down the massacre timer and animates the size-up power. UI button
 * handlers toggle running, attacks, camera mode, pause and size-up, and share state with
 * LateUpdate through isRun, isBoost and the bar fill amounts. Health reaching zero fails the
 * level; the mission count or massacre timer reaching zero completes it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EventHandler : MonoBehaviour
{
    GameObject player;
    public CanvasGroup triggerButtonPanel;
    public Image triggerButton;
    public Text preyCountLabel;
    int challengeTimer;
    int challengeTimerTotal;
    float attackTimeStamp;
    float attackInterval;
    bool isRepeatAttack;
    /// <summary>
    /// Per-second factors applied to the run bar's own fill, so the bar changes in proportion to
    /// how full it is.
    /// </summary>
    float runBarIncreaseRate, runBarDecreaseRate;
    public Image runBar;
    bool isRun, isBoost;
    public CanvasGroup playerHealthPanel;
    public Image playerHealthBar;
    private float updatedPlayerHealth, playerHealthDisplayDuration, playerHitTimeStamp;
    public CanvasGroup enemyHealthPanel;
    public Image enemyHealthBar;
    /// <summary>
    /// healthBarDecreaseFactor is fill lost per second: at 0.01, a full bar empties in about 100 s.
    /// healthBarIncreaseFactor is fill gained per updateHealthBar call.
    /// </summary>
    float healthBarDecreaseFactor, healthBarIncreaseFactor;
    public Text fireSpellCounter;
    public Text thunderSpellCounter;
    public CanvasGroup tutorialChallengePanel;
    public Text tutorialDescription;
    public CanvasGroup bloodyScreen;
    Text timeText;
    public GameObject LoadingImage;
    public Sprite LevelTypeHuman;
    public Sprite LevelTypeAnimal;

	private ReferenceScript spriteReferences;	
    private GameObject feedplayer;
    private PlayerController _playerController;

    int adsStatus;
    /// <summary>
    /// Size-up state. The toggle stays true once the power has been used, the timer counts 10 s at
    /// 1.3x scale, and the factor drives the button's fill bar: negative while active, small and
    /// positive while recharging.
    /// </summary>
    bool increaseSizeToggle;
    float increaseSizeTimer ;
    Vector3 targetScale;
public Image increaseTimerFillBar;
    float increaseSizeFactor ;
    public Text massacreModeTimerText ;
    /// <summary>
    /// Massacre countdown in seconds, starting at 120.
    /// </summary>
    float massacreModeTimer ;
    bool isMassacreModeStarted ;
    bool toggle  ;
    public bool IsRun
    {
        get
        {
            return isRun;
        }

        set
        {
            isRun = value;
        }
    }

    public bool IsBoost
    {
        get
        {
            return isBoost;
        }

        set
        {
            isBoost = value;
        }
    }


    /// <summary>
    /// Runs before Start, so the loading image and the prey-count background sprite for a human or
    /// animal level are set before the first frame.
    /// </summary>
    void Awake()
    {
        LoadingImage.SetActive(true);
        if (Constants.currentLevelType.Equals(Constants.LevelType.HUMAN_KILLING))
            GameObject.Find("bg_PreyCount").GetComponent<Image>().sprite = LevelTypeHuman;
        else
            GameObject.Find("bg_PreyCount").GetComponent<Image>().sprite = LevelTypeAnimal;
    }

    void Start()
    {

        // The feed overlay is created from Resources; LateUpdate sets its fade flag as the
        // low-health indicator.
        feedplayer = (GameObject)Instantiate(Resources.Load("uGUIMenus/FeedPlayer"));

        SingeltonBase<SoundManager>.Instance.setGameLevelSounds(GameManager.SoundState.GAMEPLAYSOUND);
        player = GameObject.FindWithTag("Player");
        _playerController = player.GetComponent<PlayerController>();

        // Reuses an existing "Referrer"-tagged object, or creates one from Resources if none is
        // found.
        if (GameObject.FindWithTag("Referrer") == null)
        {
            GameObject referrer = (GameObject)Instantiate(Resources.Load("Referrer"));
            spriteReferences = referrer.GetComponent<ReferenceScript>();
        }
        else
            spriteReferences = GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>();

        attackInterval = .8f;
        attackTimeStamp = Time.time;
        playerHealthDisplayDuration = 10.0f;
        playerHitTimeStamp = Time.time;
        Variables.isPlayerHealthBarShowing = false;
        runBarIncreaseRate = 0.2f;
        runBarDecreaseRate = 0.1f;
        healthBarDecreaseFactor = 0.01f;
        healthBarIncreaseFactor = 0.3f;
        // These run after the factors are set. setPreyCount can already complete the level if the
        // career mission count is zero.
        UpdateLabels();
        setPreyCount();
        showPlayerHealthBar();


        if (Variables._gameMode.Equals(GameManager.GameMode.MASSACRE))
        {
            massacreModeTimer = 120;
            isMassacreModeStarted = false;
            toggle = false;
            // isRun is still false here, so this switches the player into running exactly as the
            // run button would. The size-up bar then takes the run bar's screen position, and the
            // run bar is hidden.
            OnRunBtnClick();
            increaseTimerFillBar.transform.parent.GetComponent<RectTransform>().anchoredPosition = runBar.transform.parent.GetComponent<RectTransform>().anchoredPosition;
            runBar.transform.parent.gameObject.SetActive(false);
        }

        else
        {
            massacreModeTimerText.transform.parent.gameObject.SetActive(false);
        }
        // Hides the loading image and enables the Radar after one second.
        Invoke("DisbaleAfter2Sec", 1f);
    }

    void LateUpdate()
    {
       

        if (increaseSizeToggle)
        {
              
            // The scale moves toward targetScale by a fraction of deltaTime each frame, so it
            // eases up toward 1.3 and later back toward 1 instead of snapping.
            player.transform.localScale = Vector3.Lerp(player.transform.localScale, targetScale, Time.deltaTime);
            increaseSizeTimer -= Time.deltaTime;
            // Example: after ButtonSize, the fill drops 0.01 per frame and empties in 100 frames.
            // Once the 10 s timer ends, it refills 0.0007 per frame, about 1,414 frames to pass
            // 0.99 and re-enable the button.
            increaseTimerFillBar.fillAmount += increaseSizeFactor/10;
            if(increaseSizeTimer <0)
            {
                    increaseSizeFactor = 0.007f ;
                targetScale = new Vector3(1,1,1);
            }
            if (increaseTimerFillBar.fillAmount > 0.99)
            {
                    increaseTimerFillBar.transform.GetComponentInParent<CanvasGroup>().interactable = true;
            }
            
        }
        

        if (Variables.isPlayerHealthBarShowing && Variables._gameMode.Equals(GameManager.GameMode.CAREER))

        {

            // Health drains only in the GAMEPLAY state. Once the fill is 0 in GAMEPLAY, LevelFail
            // is called on each frame the state remains GAMEPLAY.
            if (playerHealthBar.fillAmount > 0f && SingeltonBase<GameManager>.Instance.GetCurrentGameState().Equals(GameManager.GameState.GAMEPLAY))
            {
                playerHealthBar.fillAmount -= Time.deltaTime * healthBarDecreaseFactor;
            }
            else
            {
                if (SingeltonBase<GameManager>.Instance.GetCurrentGameState().Equals(GameManager.GameState.GAMEPLAY))
                {
                    feedplayer.GetComponent<FeedPlayerController>().startFade = false;
                    Camera.main.GetComponent<GameOverManager>().LevelFail();
                }
                    
            }

            // INDICATOR
            if (playerHealthBar.fillAmount < 0.3f && SingeltonBase<GameManager>.Instance.GetCurrentGameState().Equals(GameManager.GameState.GAMEPLAY))
            {
                // Below 30% health during gameplay, the warning sound and overlay fade are
                // requested every frame; otherwise both are switched off every frame.
                SingeltonBase<SoundManager>.Instance.playHealthSound();
                feedplayer.GetComponent<FeedPlayerController>().startFade = true;
            }

            else
            {
                SingeltonBase<SoundManager>.Instance.stopHealthSound();
                feedplayer.GetComponent<FeedPlayerController>().startFade = false;
            }

            // Moves the hit timestamp forward every 10 s of play.
            if (Time.time > playerHealthDisplayDuration + playerHitTimeStamp)
            {
                playerHitTimeStamp = Time.time;
            }

        }
        if (Variables._gameMode.Equals(GameManager.GameMode.CAREER))
        {

            {
                // The run bar refills while neither running nor boosting, in proportion to itself:
                // at 0.5 fill it gains 0.5 × 0.2 = 0.1 per second. The drain below stops near
                // 0.03, so the bar always keeps a base to grow from.
                if (!isRun && !isBoost && !Variables.isPaused)
                {
                    if (runBar.fillAmount < 1f)
                    {
                        runBar.fillAmount += runBar.fillAmount * Time.deltaTime * runBarIncreaseRate;
                    }
                }

                else if (runBar.fillAmount > 0.03 && !Variables.isPaused)
                {
                    // Drains only while PlayerController.y is non-zero, at 10% of the current fill
                    // per second.
                    if (_playerController.y != 0)
                        runBar.fillAmount -= runBar.fillAmount * Time.deltaTime * runBarDecreaseRate;
                }
                else if (!Variables.isPaused)
                {
                    // At or below 0.03 fill, running and boosting are forced off and the player
                    // returns to walking, or swimming when on water.
                    isBoost = false;
                    isRun = false;
                    if (!player.GetComponent<PlayerCollisionController>().OnWater)
                        player.GetComponent<PlayerController>().walk();
                    else
                        player.GetComponent<PlayerController>().swim();
                    player.GetComponent<PlayerCollisionController>().isRun = false;
                }
            }
        }
     

        if (Variables._gameMode.Equals(GameManager.GameMode.MASSACRE))
        {
            // toggle makes the countdown start only once, on the first frame PlayerController.y is
            // non-zero.
            if (_playerController.GetComponent<PlayerController>().y != 0 && !toggle)
            {
                isMassacreModeStarted = true;
                toggle = true;
            }
           
            if (isMassacreModeStarted)
            {
                massacreModeTimer -= Time.deltaTime;
                // Shown as truncated whole seconds; 119.7 displays as 119.
                massacreModeTimerText.text = string.Empty + (int)massacreModeTimer;
                if (massacreModeTimer <= 0)
                {
                    // Clearing the flag stops the countdown, so LevelComplete is called once.
                    isMassacreModeStarted = false;
                    Camera.main.GetComponent<GameOverManager>().LevelComplete();
                }


            }
        }
        // While this flag is set, a melee attack is issued every frame. OnAttackUp clears it.
        if (isRepeatAttack)
        {
            attackTimeStamp = Time.time;
            player.GetComponent<PlayerController>().MeleeAttack();
        }

    }

    void DisbaleAfter2Sec ()
    {
        LoadingImage.SetActive(false);
         Camera.main.GetComponent<Radar>().enabled = true;

    }
    public void showPlayerHealthBar()
    {
        Variables.isPlayerHealthBarShowing = true;
        playerHealthPanel.alpha = 1;
    }
  

    public void UpdateLabels()
    {
        fireSpellCounter.text = UserPrefs.fireSpellCounter.ToString();
        thunderSpellCounter.text = UserPrefs.thunderSpellCounter.ToString();
    }

    /// <summary>
    /// Sets the NPC detection manager's kill flag, attacks once, and clears the flag 1.2 s later
    /// through DisbaleKillIt.
    /// </summary>
    public void OnAttackDown()
    {
        Debug.Log("kiro--EventHandler--OnAttackDown");
        FindObjectOfType<NPCDetectionManager>().KillIt = true;
        player.GetComponent<PlayerController>().MeleeAttack();
        Invoke("DisbaleKillIt",1.2f);
    }

    void DisbaleKillIt()
    {
         FindObjectOfType<NPCDetectionManager>().KillIt = false; 
    }

    public void OnAttackUp()
    {
        isRepeatAttack = false;
    }

    public void OnResetClick()
    {
        Application.LoadLevel("GamePlayScene");
    }

    public void OnPauseClick()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSEMENU);
        SingeltonBase<AdsManager>.Instance.DisplayAd();
    }

    /// <summary>
    /// Toggles between running and walking. On water the player swims in both cases, and the run
    /// flag is copied to PlayerCollisionController. The "ChaseToKill" prompt is blanked if it
    /// exists.
    /// </summary>
    public void OnRunBtnClick()
    {
        if (GameObject.Find("ChaseToKill"))
        {
            GameObject.Find("ChaseToKill").GetComponent<Image>().enabled = false;
            GameObject.Find("ChaseToKill").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
        }
        if (isRun == false)
        {
            if (!player.GetComponent<PlayerCollisionController>().OnWater)
                player.GetComponent<PlayerController>().run();
            else
                player.GetComponent<PlayerController>().swim();
            isRun = true;
            player.GetComponent<PlayerCollisionController>().isRun = true;
        }
        else
        {
            isRun = false;
            if (!player.GetComponent<PlayerCollisionController>().OnWater)
                player.GetComponent<PlayerController>().walk();
            else
                player.GetComponent<PlayerController>().swim();
            player.GetComponent<PlayerCollisionController>().isRun = false;
        }
    }

    public void OnCameraBtnClick()
    {
        // Cycles camera modes 1 to 8. For example, 8 becomes 1, 3 becomes 4, and an out-of-range
        // -5 becomes 1.
        int currentCamMode = (UserPrefs.currentCameraControl + 1);
        if (currentCamMode > 8 || currentCamMode<1)
            currentCamMode = 1;
        UserPrefs.currentCameraControl = currentCamMode;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        Camera.main.GetComponent<SmoothFollow>().SetCameraAngle();
    }

    void ShowAd()
    {
        SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
    }



    public void setPreyCount()
    {
        // In career mode, a count at or below zero is clamped to 0 and completes the level.
        // Massacre mode only refreshes the label.
        if (Variables._gameMode.Equals(GameManager.GameMode.MASSACRE))
        {
        }
        else if (Variables._gameMode.Equals(GameManager.GameMode.CAREER))
        {
            if (Variables.currentMissionCount <= 0)
                Variables.currentMissionCount = 0;
            if (Variables.currentMissionCount <= 0)
            {
                Camera.main.GetComponent<GameOverManager>().LevelComplete();
            }
        }

        preyCountLabel.text = Variables.currentMissionCount.ToString();
    }

    public void updateHealthBar()
    {
        // Adds 0.3 per call; Image.fillAmount clamps at 1.
        playerHealthBar.fillAmount += healthBarIncreaseFactor;
    }

    public void StopEverything()
    {
        // Cancels pending Invoke calls on this component, such as the loading-image hide and the
        // kill-flag reset.
        CancelInvoke();
    }

    public void ButtonSize()
    {
        // Works only when the fill bar is nearly full. Turning the effect object off and then on
        // restarts it.
        if (increaseTimerFillBar.fillAmount < 0.99)
            return;
        _playerController.scaleEffect.SetActive(false);
        _playerController.scaleEffect.SetActive(true);
        increaseSizeToggle = true;
        targetScale = new Vector3(1.3f, 1.3f, 1.3f);
        increaseSizeTimer = 10f;
        increaseSizeFactor = -0.1f;
            increaseTimerFillBar.transform.GetComponentInParent<CanvasGroup>().interactable = false;
    }

    
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Base for the controllable character. Subclasses must call InitializeComponents,
/// InitializeJoystick and set eventHandler before NavigatePlayer runs, since it reads all of them
/// without null checks.
/// </summary>
public class Player1 : MonoBehaviour
{
    public EasyMobileJoystick joystick;         //Player navigation joysitck

    protected EventHandler eventHandler;
    protected CharacterController controller;   //Player CharacterController
    protected GameObject playerObject;          //Player GameObject
    protected Transform playerTransform;        //Player Transform
    protected Rigidbody playerRigidbody;        //Player Rigidbody
    protected PlayerAnimation playerAnimation;  //Player Animation
    protected PlayerHealth playerHealth;        //Player Health
    protected PlayerPower playerPower;          //Player Spell Power

    private float swimSpeed;                    //Player Swim Speed
    private float turnSpeed = 51.5f;            //Player Turn Speed
    private float Gravity = 200f;               //Graviy value for gravity fall
    private Vector3 moveDirection;              //Player Move Direction
    private Vector3 restrictedRotationY;        //Restricted Y-Rotation of Player
    private Vector3 eulerAngles;
    private bool isVerticalSwim = false;

    private GameObject spellPower;     //Spell Power Game Object
    private bool isSpellCast;          //Check isSpellCastin Progress

    public bool EnableJoystick = false; //Disable classic joystick controls
    public bool goUp;

    private PlayerController control;
    private NPCDetectionManager Dectect;
    public bool isWalking;
    public bool isRunning;
    public bool isSwimming;
    [HideInInspector]
    public float x;
    [HideInInspector]
    public float y;

    //Initializing Joystick
    public void InitializeJoystick()
    {
        x = y = 0;
        // Needs an object tagged "Joystick" in the scene; without one GetComponent is called on
        // null and this throws.
        joystick = GameObject.FindWithTag("Joystick").GetComponent<EasyMobileJoystick>(); //Canvas Joystick control
        
    }
    void Start()
    {
        Debug.Log("lordetec--Player的名字：" + gameObject.name);
        // Forces a 0.3 scale at start, so the run-speed branch in NavigatePlayer that checks
        // localScale.x > 1.2 only applies once something else scales the player up.
        transform.localScale = Vector3.one * 0.3f;
        
    }

    //Initilaizing Components
    public void InitializeComponents()
    {
        Dectect = FindObjectOfType<NPCDetectionManager>();
        control = FindObjectOfType<PlayerController>();
        playerObject = gameObject;
        playerTransform = transform;
        playerRigidbody = GetComponent<Rigidbody>();

        playerAnimation = new PlayerAnimation(GetComponent<Animator>());


        playerPower = new PlayerPower();
        playerHealth = new PlayerHealth(Constants.PLAYER_TOTAL_HEALTH);
        controller = GetComponent<CharacterController>();
    }

    //Intialzing Parameters
    public void IntializeParamters(float speed)
    {
        swimSpeed = speed;
        // Overwrites the 51.5 field default, so after this call turns run at 45 degrees per second
        // per unit of joystick x.
        turnSpeed = 45f;    

    }

    //Activate Walk && Walk Sound
    public void WalkActive()
    {
        // Only fires on the change into walking, so the animation and sound are not restarted
        // every frame while the stick is held.
        if (joystick.position.y != 0 && !isWalking)
        {
            playerAnimation.WalkAnimation();
            isWalking = true;
            isRunning = false;
            isSwimming = false;

            SingeltonBase<SoundManager>.Instance.playRunSound();
        }

    }

    //Activate Run && Run Sound
    public void RunActive()
    {
        if (joystick.position.y != 0 && !isRunning)
        {
            playerAnimation.RunAnimation();
            isWalking = false;
            isRunning = true;
            isSwimming = false;

            SingeltonBase<SoundManager>.Instance.playRunSound();
        }
    }

    public void SwimActive()
    {
        if (joystick.position.y != 0 && !isSwimming)
        {
            playerAnimation.SwimAnimation();
            isWalking = false;
            isRunning = false;
            isSwimming = true;
            SingeltonBase<SoundManager>.Instance.playSwimSound();
        }
    }
    private bool DontRun = false;
    //Player Navigation Controls
    public void NavigatePlayer()
    {
        //Controlling Player through Canvas Joystick
        x = joystick.position.x;
        y = joystick.position.y;

        // One-time tutorial step on level 0: the first stick movement hides the popup and logs the
        // event, and DontRun stops it repeating. "JoystickPopup" must be active in the scene or
        // Find returns null.
        if (UserPrefs.currentLevel == 0 && !DontRun)
        {
            if (x != 0 || y != 0)
            {
                GameObject.Find("JoystickPopup").SetActive(false);
                DontRun = true;
                SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial:JoystickMoved");
            }
        }

        //Player Idle position
        if (joystick.position.y == 0)
        {
            // Releasing the stick ends a boost and the run it implied, so the next push starts at
            // base speed.
            if (eventHandler.IsBoost)
            {
                eventHandler.IsBoost = false;
                eventHandler.IsRun = false;
            }

            // Freezing the rigidbody keeps physics from drifting the idle player.
            playerRigidbody.constraints = RigidbodyConstraints.FreezeAll;
            isWalking = false;
            isSwimming = false;
            isRunning = false;
            playerAnimation.IdleAnimation();
            SingeltonBase<SoundManager>.Instance.stopRunSound();
        }



        // This is how you player moves in various directions
        moveDirection = new Vector3(0, 0, y);

        // Converts stick y from local forward into world space so the player moves the way it
        // faces.
        moveDirection = transform.TransformDirection(moveDirection);

        // Speed multipliers: 5 by default, 10 when running, 13 when running at scale above 1.2.
        // With full stick y = 1 and running at scale 0.3, the move is 10 units per second.
        if (eventHandler.IsRun && !eventHandler.IsBoost)
        {
            if (transform.localScale.x > 1.2)
            {
                moveDirection *= 13f;
            }
            else
            {
                moveDirection *= 10f;
            }
        }
        else
        {
            moveDirection *= 5f;

        }

        // Gravity is applied as a per-frame offset, not accumulated speed. At 60 fps it is 200 /
        // 60 ≈ 3.3 in the velocity, which becomes about 0.056 units of fall per frame after the
        // deltaTime below.
        moveDirection.y -= Gravity * Time.deltaTime;

        //Move player according to velocity
        if (!control.isAttack && !Dectect.isCollided)
        {
            controller.Move(moveDirection * Time.deltaTime);
            transform.Rotate(0, x * turnSpeed * Time.deltaTime, 0);
        }
    }

    //Player Melee Attack
    public void Attack()
    {
        // The BiteLow bool acts as the "already attacking" flag, so repeated taps do not restart
        // the bite.
        if (!playerHealth.getDeathStatus() && !playerAnimation.CurrentAnimationEquals("BiteLow"))
        {
            playerAnimation.BiteLowAnimation();
        }
    }

    //Player Spell Attack with given SpellID
    // While its counter lasts, the spell appears at the SpellCastBody child and ReleaseSpell throws
    // it half a second later; with none left, the spell menu opens for that spell.
    public void SpellAttack(int spellID)
    {
        if (playerHealth.getDeathStatus() || (isSpellCast && spellPower))
        {
            return;
        }
        bool isFire = spellID == Constants.FIRE_SPELL_ID;
        if ((isFire ? UserPrefs.fireSpellCounter : UserPrefs.thunderSpellCounter) > 0)
        {
            if (isFire)
                UserPrefs.fireSpellCounter--;
            else
                UserPrefs.thunderSpellCounter--;
            GameObject spell = isFire ? playerPower.getFireBallSpell() : playerPower.getThunderSpell();
            Transform castBody = transform.Find(Constants.SPELL_CAST_BODY);
            spellPower = Instantiate(spell, castBody.position, castBody.rotation);
            spellPower.transform.SetParent(castBody);
            isSpellCast = true;
            UserPrefs.Save();
            eventHandler.UpdateLabels();
            Invoke("ReleaseSpell", 0.5f);
        }
        else
        {
            Variables.depletedSpellID = spellID;
            Instantiate(Resources.Load("uGUIMenus/BuyMoreSpell"));
        }
    }



    //Release Spell
    public void ReleaseSpell()
    {
        // Detaches the spell from the player so it flies free once thrown.
        if (!playerHealth.getDeathStatus() && spellPower)
        {
            isSpellCast = false;
            spellPower.GetComponent<Spell>().throwSpell();
            spellPower.transform.SetParent(null);
        }
    }

    //Player Sitting Action
    public IEnumerator SitInPosition()
    {
        yield return new WaitForSeconds(0.3f);
    }

    //Player Sleeping Action
    public IEnumerator SleepInPosition()
    {
        yield return new WaitForSeconds(0.3f);
    }

    //Player GetHit Action
    public void GetHit(int damage, int hitTrigger)
    {
        // A dead player takes no more hits; the hit that kills plays the death animation and fails
        // the level.
        if (!playerHealth.getDeathStatus())
        {
            playerHealth.reduceHealth(damage);
            if (playerHealth.getDeathStatus())
            {
                playerAnimation.DeathAnimation();
                Camera.main.GetComponent<GameOverManager>().LevelFail();
            }
            else
            {
                playerAnimation.GetHitAnimation();
            }
        }
    }
    //Restart GamePlay Scene
    void restartGamePlay()
    {
        Application.LoadLevel("GamePlayScene");
    }
    public void playAttackSound()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
    }


}

/*
 * Player component built on Player1. Awake gathers components, and Start sets timings, binds the
 * joystick and finds the Hud's EventHandler. Update moves the player through NavigatePlayer unless
 * Jump has set isBusy. Jump disables gravity and raises, then lowers, the BoxCollider center until
 * the Invoke'd SetFree ends it. MeleeAttack guards attacks with isAttack, which Player1 also reads
 * to block movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : Player1
{

    private float speed;                    //Player Speed
    private float backSpeed;                //Player BackPedal  Speed
    private float rotateSpeed;              //Player Rotation Speed

    private bool isBusy = false;           //Busy Doing Something
    public bool isAttack;
    private bool isJump;
    private bool isRun;
    //Energy Regeneation 
    private float regenerateEnergyDelay;
    private float regenerateTimeStamp;
    //Camera Switch Time
    private float cameraSwitchDelay;
    private float cameraSwitchTimeStamp;
    //Camera SwitchCheck
    private bool hasTakenTimeStamp;
    private bool hasCameraSwitched;
    /// <summary>
    /// JawPositionAnimationEvent moves this object's first child.
    /// </summary>
    public GameObject jaw;
    public GameObject scaleEffect;
    public bool IsRun
    {
        get { return isRun; }
        set { isRun = value; }
    }
    void Awake()
    {
        // Done in Awake so Player1's fields exist before this object's Start and Update use them.
        InitializeComponents();
    }

    // Use this for initialization
    void Start()
    {
        speed = 0.06f;
        backSpeed = -0.0125f;
        rotateSpeed = 0.6f;
        regenerateEnergyDelay = 1f;
        regenerateTimeStamp = Time.time;
        cameraSwitchDelay = 15f;
        cameraSwitchTimeStamp = Time.time;
        // NavigatePlayer reads this joystick every Update, so an object tagged Joystick must exist
        // by Start.
        InitializeJoystick();

        isBusy = false;
        isAttack = false;
        isJump = false;
        hasTakenTimeStamp = false;
        hasCameraSwitched = false;
        // NavigatePlayer reads eventHandler; since the first Update runs after Start, it is
        // assigned before first use.
        eventHandler = GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>();
    }
    
    //Update Player
    void Update()
    {
        // While isBusy is set by Jump, movement input is ignored; the isJump branch does nothing.
        if (!isBusy)
        {
            NavigatePlayer();

        }
        else if (isJump)
        {

        }
    }
    void LateUpdate()
    {
        // Every regenerateEnergyDelay seconds (1 s) the stamp moves to the current time; nothing
        // else happens on that tick.
        if (Time.time > regenerateEnergyDelay + regenerateTimeStamp)
        {
            regenerateTimeStamp = Time.time;
        }
    }


    public IEnumerator Jump()
    {
        float jumpTime = 1.1f;
        float noGravityTime = 1.1f;
        playerRigidbody.useGravity = false;
        isBusy = true;
        isJump = true;
        BoxCollider collider = GetComponent<BoxCollider>();

        // Both delays are 1.1 s, so SetFree ends the loop below when gravity returns. Calling Jump
        // again before then schedules extra Invokes.
        Invoke("SetFree", jumpTime);
        Invoke("TurnOnGravity", noGravityTime);

        float colliderTranslateSpeed = 4f;
        float originalColliderY = collider.center.y;
        float colliderYOffset = originalColliderY;
        // Example: a center y of 0.5 rising at 4 units per second reaches 2.1 in about 0.4 s, then
        // takes about 0.4 s to fall back, inside the 1.1 s jump.
        float targetColliderY = 2.1f;
        bool upDirection = true;
        while (isJump)
        {
            if (upDirection)
            {
                if (colliderYOffset < targetColliderY)
                {
                    // The center is assigned before the offset grows, so the stored center always
                    // stays below 2.1.
                    collider.center = new Vector3(collider.center.x, colliderYOffset, collider.center.z);
                    colliderYOffset += Time.deltaTime * colliderTranslateSpeed;
                }
                else
                {
                    upDirection = false;
                }
            }
            else if (colliderYOffset > originalColliderY)
            {
                collider.center = new Vector3(collider.center.x, colliderYOffset, collider.center.z);
                colliderYOffset -= Time.deltaTime * colliderTranslateSpeed;
            }
            // Advances one step per physics update.
            yield return new WaitForFixedUpdate();
        }
        // The descent stops once the offset falls below the original, so this snaps the center
        // exactly back.
        collider.center = new Vector3(collider.center.x, originalColliderY, collider.center.z);

    }

    private void TurnOnGravity()
    {
        playerRigidbody.useGravity = true;
    }

    private void SetFree()
    {
        isBusy = false;
        isJump = false;
        // Also clears isAttack, ending any attack started during the jump.
        isAttack = false;
    }

    private void SetAttackFree()
    {
        isAttack = false;
    }

    private void MoveBackCamera()
    {
        GameObject.FindWithTag("Manager").GetComponent<CameraPositionController>().ResetCamera();
    }

    //Player Melee Attack
    public void MeleeAttack()
    {
        Debug.Log("lordetec--PlayerController--MeleeAttack:");
        float attackTime = 0.32f;
        // Makes attacks non-reentrant. The 0.32 s SetAttackFree clears isAttack alone, so a jump
        // in progress keeps isBusy and isJump.
        if (!isAttack)
        {
            isAttack = true;
            Attack();
            Invoke("SetAttackFree", attackTime);
        }
        
    }

    public void run()
    {
        playerAnimation.RunAnimation();
    }
    public void swim()
    {
        playerAnimation.SwimAnimation();
    }
    public void walk()
    {
        playerAnimation.WalkAnimation();
    }
    public void JawPositionAnimationEvent()
    {
        // Looks up the Player-tagged object's PlayerController rather than this instance, and
        // returns when its jaw has no child.
        if (GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().jaw.transform.childCount <= 0)
        {
            return;
        }
        // Each event moves the first child another 0.2 units along this transform's up axis, so
        // repeated events add up.
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().jaw.transform.GetChild(0).position = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().jaw.transform.GetChild(0).position + transform.up * 0.2f;
    }

}

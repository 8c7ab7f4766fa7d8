/*
 * Makes a quest NPC walk and pause in ten-second spells while the player is near. Its animator is
 * enabled only during that time.
 */
using UnityEngine;
using UnityEngine.UI;

public class WomanController : NPCQuest
{
    void Awake ()
    {
        initializeComponents();
        // InvokeRepeating keeps toggling the walk phase even while the NPC is inactive, so the
        // phase keeps advancing when the player is away.
        setParameters(1.25f, 10.0f);
        NPCAnim.locomotionAnimation();
        // Sets the Speed blend parameter to 0 while the locomotion flag is on.
        NPCAnim.setLocomotionSpeed(0.0f);
    }

    void FixedUpdate()
    {
        if (isActive) navigate();
    }

    void OnTriggerEnter(Collider obj)
    {
        Debug.Log("lordetec--WomanController--OnTriggerEnter:" + obj.tag);
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = true;
            NPCAnim.turnOnAnimator();
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = false;
            NPCAnim.turnOffAnimator();
        }
    }
}

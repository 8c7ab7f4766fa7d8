/*
 * Makes an ally that walks in a slow circle only while the player's detection sphere overlaps it,
 * with its animator switched on and off to match.
 */
using UnityEngine;

public class GirlController : NPCAlly
{
    void Awake()
    {
        initializeComponents();
        setParameters(1.0f, 0.0f, 0.0f, 0.5f);
        // useAnimator is never called, so navigate never sets the locomotion state. It is set once
        // here instead.
        NPCAnim.locomotionAnimation();
        NPCAnim.setLocomotionSpeed(1.0f);
        // Replaces the (0,30,0) axis from setParameters. navigate normalizes the axis, so the turn
        // stays 0.5° per physics step.
        turnAngle.Set(0.0f, 2.0f, 0.0f);
        isActive = false;
    }

    void FixedUpdate ()
    {
        if (isActive) navigate();
    }

    void OnTriggerEnter(Collider obj)
    {
        Debug.Log("lordetec--GirlController--OnTriggerEnter:" + obj.tag);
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

/*
 * Makes a seahorse ally swim in a circle while the player is near, with its animator enabled only
 * then.
 */
using UnityEngine;

public class SeaHorseController : NPCAlly
{
    void Awake()
    {
        initializeComponents();
        // Keeps the default (0,30,0) axis, so it moves 1.3 units per second and yaws 1° per
        // physics step.
        setParameters(1.3f, 2.0f, 2.5f, 1.0f);
        useAnimator(true);
        isActive = false;
    }

    void Start()
    {
        getPlayer();
    }

    void FixedUpdate()
    {
        if (isActive) navigate();
    }

    void OnTriggerEnter(Collider obj)
    {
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

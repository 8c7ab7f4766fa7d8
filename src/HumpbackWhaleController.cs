/*
 * Makes a whale ally swim in a circle while the player is near, with its animator enabled only
 * during that time.
 */
using UnityEngine;

public class HumpbackWhaleController : NPCAlly
{
    void Awake ()
    {
        initializeComponents();
        setParameters(0.7f, 2.0f, 4.0f, 0.05f);
        useAnimator(true);
        // navigate normalizes this axis to (0,1,0), so its length of 50 has no effect. The yaw
        // comes from turnSpeed: 0.05° per physics step.
        turnAngle.Set(0.0f, 50.0f, 0.0f);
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

/*
 * Keeps a standing ally idle and enables its animator only while the player's detection sphere is
 * inside its trigger.
 */
using UnityEngine;

public class ManController : NPCAlly
{
    void Awake()
    {
        initializeComponents();
        // setParameters is never called, so all speeds stay zero and nothing moves this NPC.
        NPCAnim.idleAnimation();
    }

    void OnTriggerEnter(Collider obj)
    {
        Debug.Log("lordetec--ManController--OnTriggerEnter:" + obj.tag);
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            NPCAnim.turnOnAnimator();
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            NPCAnim.turnOffAnimator();
        }
    }
}

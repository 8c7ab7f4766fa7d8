/*
 * Closes the shell with the attack animation when the player enters its trigger, and reopens it
 * five seconds after the player leaves. setParameters is never called here, so no walk timer runs.
 */
using UnityEngine;

public class SeaShellController : NPCQuest
{
    const float openingTime = 5.0f;
    bool isOpen;

    void Awake()
    {
        initializeComponents();
        isOpen = true;
    }

    void Start()
    {
        getPlayer();
    }

    void OnTriggerEnter(Collider obj)
    {
        // isOpen blocks a second close while the shell is already shut.
        if (obj.CompareTag("Player") && isOpen)
        {
            NPCAnim.attackAnimation();
            isOpen = false;
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("Player"))
        {
            // Each exit schedules its own reopen, so several quick exits queue several calls.
            Invoke("openSeaShell", openingTime);
        }
    }

    void openSeaShell()
    {
        isOpen = true;
        NPCAnim.idleAnimation();
    }

}

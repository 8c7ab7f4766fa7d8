/*
 * Makes a fish circle quickly while the player is near, without touching its animator.
 */
using UnityEngine;

public class TropicalfishController : NPCAlly
{
    void Awake ()
    {
        initializeComponents();
        // Moves 2 units per second and yaws 0.1° per physics step. Passing false makes navigate
        // skip the locomotion check.
        setParameters(2.0f, 0.0f, 3.0f, 0.1f);
        useAnimator(false);
    }
	
	void FixedUpdate ()
    {
        if(isActive) navigate();
	}

    void OnTriggerEnter(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = true;
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = false;
        }
    }
}

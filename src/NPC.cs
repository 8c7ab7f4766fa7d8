/*
 * Base type for NPC behaviours, caching references to its own object, transform, rigidbody,
 * animation wrapper and the player. navigate is virtual and empty here. initializeComponents must
 * run before getNPCAnimation returns a wrapper, and getPlayer must run before the player fields
 * are set.
 */
using UnityEngine;

/// <summary>
/// Template for all NPCs.
/// </summary>
public class NPC : MonoBehaviour
{
    protected GameObject NPCObject;
    protected Transform NPCTransform;
    protected Rigidbody NPCRigidbody;
    protected NPCAnimation NPCAnim;
    protected GameObject playerObject;
    protected Transform playerTransform;
    protected bool isActive;

    public virtual void navigate()
    {

    }

    public void initializeComponents()
    {
        NPCObject = gameObject;
        NPCTransform = transform;
        NPCRigidbody = GetComponent<Rigidbody>();
        NPCAnim = new NPCAnimation(GetComponent<Animator>());
        isActive = false;
    }

    public void getPlayer()
    {
        playerObject = GameObject.FindWithTag("Player");
        playerTransform = playerObject.transform;
    }

    public NPCAnimation getNPCAnimation()
    {
        return NPCAnim;
    }

    public void setActiveStatus(bool toggle)
    {
        isActive = toggle;
    }
}

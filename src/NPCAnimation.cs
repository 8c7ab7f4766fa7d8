/*
 * Wraps an Animator and drives it through bool parameters (IsIdle, IsLocomotion, IsMove, IsAttack,
 * IsDeath), a Speed float and the IsAttack trigger. idleAnimation and locomotionAnimation each set
 * their own flag and clear the other two of idle, locomotion and attack.
 */
using UnityEngine;

public class NPCAnimation 
{
    Animator NPCAnim;

    public NPCAnimation(Animator animator)
    {
        NPCAnim = animator;
    }

    public void turnOnAnimator()
    {
        NPCAnim.enabled = true;
    }

    public void turnOffAnimator()
    {
        NPCAnim.enabled = false;
    }

    /// <summary>
    /// Returns the named bool parameter, not the state machine's current state.
    /// </summary>
    public bool currentAnimationEquals(string animationState)
    {
        return NPCAnim.GetBool(animationState);
    }

    /// <summary>
    /// Returns the named float parameter, such as Speed.
    /// </summary>
    public float currentAnimationBlendEquals(string animationState)
    {
        return NPCAnim.GetFloat(animationState);
    }

    public void idleAnimation()
    {
        NPCAnim.SetBool("IsIdle", true);
        NPCAnim.SetBool("IsLocomotion", false);
        NPCAnim.SetBool("IsAttack", false);
    }

    public void locomotionAnimation()
    {
        NPCAnim.SetBool("IsIdle", false);
        NPCAnim.SetBool("IsLocomotion", true);
        NPCAnim.SetBool("IsAttack", false);
    }

    /// <summary>
    /// Leaves IsLocomotion unchanged, so after locomotionAnimation both IsLocomotion and IsMove can
    /// be true.
    /// </summary>
    public void moveAnimation()
    {
        NPCAnim.SetBool("IsIdle", false);
        NPCAnim.SetBool("IsMove", true);
        NPCAnim.SetBool("IsAttack", false);
    }

    public void setLocomotionSpeed(float speed)
    {
        NPCAnim.SetFloat("Speed", speed);
    }

    /// <summary>
    /// Fires the IsAttack trigger. Nothing in this class resets it.
    /// </summary>
    public void attackAnimation()
    {
        NPCAnim.SetTrigger("IsAttack");
    }

    public void deathAnimation()
    {
        NPCAnim.SetBool("IsIdle", false);
        NPCAnim.SetBool("IsLocomotion", false);
        NPCAnim.SetBool("IsAttack", false);
        // No method in this class clears IsDeath once it is set.
        NPCAnim.SetBool("IsDeath", true);
    }

    bool isAnimationAvailable(string layerName, string animationName) // Avoid Exception! Use when necessary
    {
        // GetLayerIndex returns -1 for an unknown layer name, and HasState then checks that index
        // with the state name's hash.
        return NPCAnim.HasState(NPCAnim.GetLayerIndex(layerName), Animator.StringToHash(animationName));
    }
}

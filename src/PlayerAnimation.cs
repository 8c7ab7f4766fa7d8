/*
 * Wraps an Animator and drives the player's animation only through bool parameters. Each method
 * sets or clears named flags. The two Current methods read parameters rather than the active
 * state.
 */
using UnityEngine;

public class PlayerAnimation
{

    private Animator playerAnim;

    public PlayerAnimation(Animator animator)
    {
        playerAnim = animator;
    }

    public bool CurrentAnimationEquals(string animationState)
    {
        // Returns the bool parameter of that name, so Player1.Attack's BiteLow check is true while
        // the flag is set, whatever clip is playing.
        return playerAnim.GetBool(animationState);
    }
    public float CurrentAnimationBlendEquals(string animationState)
    {
        return playerAnim.GetFloat(animationState);
    }
    /// <summary>
    /// Idle clears only the movement flags; attack, hit and death bools keep their values.
    /// </summary>
    public void IdleAnimation()
    {
        playerAnim.SetBool("Walk", false);
        playerAnim.SetBool("Run", false);
        playerAnim.SetBool("Swim", false);
    }
    public void RunAnimation()
    {
        playerAnim.SetBool("Walk", false);
        playerAnim.SetBool("Run", true);
        playerAnim.SetBool("GetHit", false);
        playerAnim.SetBool("BiteHigh", false);
        playerAnim.SetBool("BiteLow", false);
        playerAnim.SetBool("death", false);
        playerAnim.SetBool("Swim", false);
    }
    public void WalkAnimation()
    {
        playerAnim.SetBool("Walk", true);
        playerAnim.SetBool("Run", false);
        playerAnim.SetBool("GetHit", false);
        playerAnim.SetBool("BiteHigh", false);
        playerAnim.SetBool("BiteLow", false);
        playerAnim.SetBool("death", false);
        playerAnim.SetBool("Swim", false);
    }
    /// <summary>
    /// Unlike the run and walk methods, swim leaves Walk and Run untouched.
    /// </summary>
    public void SwimAnimation()
    {
        playerAnim.SetBool("death", false);
        playerAnim.SetBool("Swim", true);
    }
    public void BiteHighAnimation()
    {
        playerAnim.SetBool("BiteHigh", true);
    }
    /// <summary>
    /// In this class only RunAnimation and WalkAnimation clear BiteLow and GetHit again.
    /// </summary>
    public void BiteLowAnimation()
    {
        playerAnim.SetBool("BiteLow", true);
    }
    public void GetHitAnimation()
    {
        playerAnim.SetBool("GetHit", true);
    }
    public void DeathAnimation()
    {
        // Animator parameter names are case-sensitive, so "Death" here is a different parameter
        // from the "death" cleared elsewhere.
        playerAnim.SetBool("Death", true);
    }

}

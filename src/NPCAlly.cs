/*
 * Base for friendly NPCs. It stores casual, follow and escape speeds plus a turn speed, and moves
 * the rigidbody in one of three ways: forward while turning, straight ahead, or toward the player.
 * Subclasses call setParameters in Awake and then call navigate each physics step.
 */
using UnityEngine;

public class NPCAlly : NPC
{
    float casualMoveSpeed;
    float followMoveSpeed;
    float escapeMoveSpeed;
    protected float turnSpeed;
    protected Vector3 turnAngle;

    bool isAnimatorPresent;

    public void setParameters(float casualSpeed, float followSpeed, float escapeSpeed, float turnSpeed)
    {
        casualMoveSpeed = casualSpeed;
        followMoveSpeed = followSpeed;
        escapeMoveSpeed = escapeSpeed;
        this.turnSpeed = turnSpeed;
        // A default axis that subclasses may overwrite afterwards. Because navigate normalizes it,
        // only its direction matters.
        turnAngle.Set(0.0f, 30.0f, 0.0f);
    }

    public override void navigate()
    {
        // The check reads the IsLocomotion bool, so locomotionAnimation runs only when that flag
        // is off.
        if(isAnimatorPresent && !NPCAnim.currentAnimationEquals("IsLocomotion")) NPCAnim.locomotionAnimation();

        // navigate starts from the rigidbody position, while goAway and followPlayer start from
        // the transform position.
        NPCRigidbody.MovePosition(NPCRigidbody.position + NPCTransform.forward * Time.deltaTime * casualMoveSpeed);
        // Yaws turnSpeed degrees per call. For example, turnSpeed 1 with axis (0,30,0) gives 1°
        // per call.
        NPCRigidbody.MoveRotation(NPCRigidbody.rotation * Quaternion.Euler(turnAngle.normalized * turnSpeed));
    }

    public void goAway()
    {
        // Unlike navigate, goAway does not check isAnimatorPresent, so NPCAnim must exist.
        if (!NPCAnim.currentAnimationEquals("IsLocomotion")) NPCAnim.locomotionAnimation();
        NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * escapeMoveSpeed);
    }

    public void followPlayer()
    {
        if (!NPCAnim.currentAnimationEquals("IsLocomotion")) NPCAnim.locomotionAnimation();

        UtilityFunctions.lookAtTarget(NPCTransform, playerTransform, turnSpeed);
        NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * followMoveSpeed);
    }

    public void useAnimator(bool toggle)
    {
        isAnimatorPresent = toggle;
    }
}

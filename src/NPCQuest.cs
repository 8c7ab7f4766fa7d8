/*
 * Base for quest NPCs that walk and stand in turns on a timer, turning around each time they start
 * walking again. giveChallenge and acceptChallenge are empty virtual hooks for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;

public class NPCQuest : NPC
{
    Vector3 rotationAngle;
    float casualMoveSpeed;
    protected bool isMove;

    public void setParameters(float moveSpeed, float walkInterval)
    {
        casualMoveSpeed = moveSpeed;
        rotationAngle.Set(0.0f, 0.5f, 0.0f);
        // Unity calls changeMoveStatus by name every walkInterval seconds, starting after the
        // first interval. Renaming the method stops these calls without any compile error.
        InvokeRepeating("changeMoveStatus", walkInterval, walkInterval);
        // Starts in the walking phase, so the first timed toggle makes the NPC stand.
        isMove = true;
    }

    public override void navigate()
    {
        if (isMove)
        {
            if (!NPCAnim.currentAnimationEquals("IsLocomotion")) NPCAnim.locomotionAnimation();
            // Moves along the local forward axis by casualMoveSpeed units per second.
            NPCTransform.Translate(0.0f, 0.0f, casualMoveSpeed * Time.deltaTime);
        }
        else
        {
            if (!NPCAnim.currentAnimationEquals("IsIdle")) NPCAnim.idleAnimation();
        }
    }

    public virtual void giveChallenge(int areaID)
    {
    }

    public virtual void acceptChallenge(string obj)
    {
    }

    public void changeMoveStatus()
    {
        isMove = !isMove;
        if (isMove.Equals(true))
        {
            // iTween's RotateBy amount is in full turns, so 0.5 on y turns the NPC 180° over one
            // second.
            iTween.RotateBy(NPCObject, rotationAngle, 1.0f);
        }
    }
}

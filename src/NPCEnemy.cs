/*
 * Base for hostile NPCs. It tracks health through NPCHealth, wanders or chases the player by
 * moving its rigidbody, bobs vertically, and damages the player through Player1. Call
 * setParameters and setAttackAttributes in Awake, then setComponents in Start. navigate and
 * chasePlayer read npcHealth, so they throw if called before setComponents. Once dead, the NPC
 * stops wandering and chasing.
 */
using UnityEngine;

public class NPCEnemy : NPC
{
    protected EventHandler eventHandler;
    protected NPCHealth npcHealth;

    float casualMoveSpeed;
    float chaseMoveSpeed;
    float turnSpeed;
    float verticalSinFactor;
    Vector3 turnAngle;

    int attackDamage;
    protected float attackDuration;
    protected float attackTimeStamp;

    /// <summary>
    /// Needs setComponents first for npcHealth. The hit that kills plays the death animation and
    /// stops the NPC; later hits do nothing.
    /// </summary>
    public virtual void getHit(int damage)
    {
        if (!npcHealth.getDeathStatus())
        {
            npcHealth.reduceHealth(damage);
            if (npcHealth.getDeathStatus())
            {
                NPCAnim.deathAnimation();
                isActive = false;
            }
        }
    }

    public void setParameters(float casualSpeed, float chaseSpeed)
    {
        casualMoveSpeed = casualSpeed;
        chaseMoveSpeed = chaseSpeed;
        // Turn speed is fixed at 1 and only affects chasePlayer's look-at. navigate turns by the
        // normalized axis times deltaTime, which is about 1° per second.
        turnSpeed = 1.0f;
        turnAngle.Set(0.0f, 10.0f, 0.0f);
    }

    public void setComponents(int health)
    {
        // FindWithTag returns null when no object has the "Hud" tag, and the chained GetComponent
        // call then throws.
        eventHandler = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
        npcHealth = new NPCHealth(health);
    }

    public void setAttackAttributes(int attackDamage, float attackInterval)
    {
        this.attackDamage = attackDamage;
        attackDuration = attackInterval;
        // The attack timestamp starts at setup time. Both it and attackDuration are protected
        // fields for subclasses.
        attackTimeStamp = Time.time;
    }

    public void chasePlayer()
    {
        if (!npcHealth.getDeathStatus())
        {
            if (!NPCAnim.currentAnimationEquals("IsLocomotion")) NPCAnim.locomotionAnimation();

            UtilityFunctions.lookAtTarget(NPCTransform, playerTransform, turnSpeed);
            NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * chaseMoveSpeed);
        }
    }

    public override void navigate()
    {
        if (!npcHealth.getDeathStatus())
        {
            if (!NPCAnim.currentAnimationEquals("IsLocomotion")) NPCAnim.locomotionAnimation();

            NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * casualMoveSpeed);
            // For example, with a deltaTime of 0.02, each call yaws 0.02° around the normalized
            // (0,1,0) axis.
            NPCRigidbody.MoveRotation(NPCTransform.rotation * Quaternion.Euler(turnAngle.normalized * Time.deltaTime));
        }
    }

    public void verticalNavigation()
    {
        // Moves in local space and has no death check. Callers rely on isActive, which getHit
        // clears on death.
        NPCTransform.Translate(0.0f, chaseMoveSpeed * Mathf.Sin(Time.time * casualMoveSpeed), 0.0f);
    }

    public void deliverAttack(int playerHitTrigger)
    {
        // Assumes the player object has a Player1 component, because GetComponent returns null
        // otherwise.
        playerObject.GetComponent<Player1>().GetHit(attackDamage, playerHitTrigger);
        NPCAnim.attackAnimation();
    }
}

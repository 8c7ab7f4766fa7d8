/*
 * Makes an enemy jellyfish bob up and down while the player is near and damage the player on
 * contact. Its health is created in Start.
 */
using UnityEngine;

public class JellyFishController : NPCEnemy
{
    void Awake() 
    {
        initializeComponents();
        float casualMoveSpeed = 0.25f;
        float chaseMoveSpeed = 0.02f;
        // verticalNavigation uses casual speed as the sine frequency and chase speed as the
        // per-frame amplitude. Each frame it moves 0.02·sin(0.25·t), which repeats about every 25
        // seconds.
        setParameters(casualMoveSpeed, chaseMoveSpeed);
        // Sets 3 damage per hit. The 5-second value is stored as attackDuration.
        setAttackAttributes(3, 5.0f);
    }

    void Start()
    {
        getPlayer();
        // Four health: two fireballs or one thunderball kill it.
        setComponents(4);
    }

    void Update()
    {
        // Runs every frame in Update, not each physics step, and stops once getHit clears isActive
        // on death.
        if (isActive) verticalNavigation();
    }

    void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            deliverAttack(0);
        }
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

/*
 * Base behaviour for homing spell projectiles. A subclass calls initializeParamters in Awake, then
 * searchEnemy picks a target. After throwSpell, the subclass's Update calls projectile each frame
 * to turn toward that target and move forward.
 */
using UnityEngine;


public class Spell : MonoBehaviour
{
    protected ParticleSystem spellParticles;
    protected Transform spellTransform;

    private Transform targetEnemy;
    private float spellTurnSpeed;
    private float projectileSpeed;
    private float searchRadius;
    private float fieldOfViewAngle;
    protected bool isSpellThrown;
    private bool targetFound;

    private Vector3 startingPos;

    /// <summary>
    /// Must run before searchEnemy or projectile, which use the transform, radius, angle and speeds
    /// set here.
    /// </summary>
    public void initializeParamters(float projectileSpeed)
    {
        spellParticles = GetComponent<ParticleSystem>();
        spellTransform = transform;
        this.projectileSpeed = projectileSpeed;
        spellTurnSpeed = 3f;
        searchRadius = 150f;
        fieldOfViewAngle = 130f;
        isSpellThrown = false;
        targetFound = false;
        startingPos = spellTransform.position;

    }

    public void projectile()
    {
        if (targetFound)
        {
            // Without a target, the spell keeps flying straight along its forward axis.
            UtilityFunctions.lookAtTarget(spellTransform, targetEnemy, spellTurnSpeed);
        }
        transform.Translate(Vector3.forward * Time.deltaTime * projectileSpeed);
    }

    /// <summary>
    /// In the shown subclasses this runs once in Awake, at the cast point. No new search happens
    /// after the spell is thrown.
    /// </summary>
    public void searchEnemy()
    {
        // The loop keeps the first Enemy-tagged collider inside the cone, in array order, which
        // need not be the nearest.
        Collider[] nearbyEnemy = Physics.OverlapSphere(spellTransform.position, searchRadius);
        for (int i = 0; i < nearbyEnemy.Length; i++)
        {
            if (nearbyEnemy[i].CompareTag("Enemy"))
            {

                Vector3 directionToTarget = nearbyEnemy[i].transform.position - spellTransform.position;
                float angle = Vector3.Angle(directionToTarget, spellTransform.forward);

                // Half of 130 gives 65 degrees on each side of forward; an enemy 70 degrees off is
                // skipped.
                if (angle < fieldOfViewAngle * 0.5f)
                {
                    targetEnemy = nearbyEnemy[i].transform;
                    targetFound = true;
                    break;
                }
            }
        }

    }

    public void throwSpell()
    {
        isSpellThrown = true;
    }


}

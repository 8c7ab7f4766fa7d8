/*
 * Thunder version of the fireball: projectile speed 25, thunder damage and its own explosion, with
 * the same homing flow through Spell.
 */
using UnityEngine;

public class ThunderBallController : Spell
{
    private GameObject thunderBallExplosion;
    private void Awake()
    {
        thunderBallExplosion = (GameObject)Resources.Load("Effects/ThunderBallExplosion");
        initializeParamters(25f);
        spellParticles.Play();
        searchEnemy();
    }

    void Update()
    {


        if (isSpellThrown)
        {
            projectile();
        }
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.CompareTag("Enemy"))
        {
            obj.GetComponent<NPCEnemy>().getHit(Constants.THUNDER_SPELL_DAMAGE);
            Instantiate(thunderBallExplosion, this.transform.position, this.transform.rotation);
            // OnTriggerEnter does not check isSpellThrown, so an enemy touched before the throw is
            // also hit and the spell destroyed.
            Destroy(spellTransform.gameObject);
        }
    }
}

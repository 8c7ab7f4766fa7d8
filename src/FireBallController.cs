/*
 * Fire spell projectile. Awake loads the explosion effect, sets speed 15 through Spell, starts the
 * particles and picks a target. Once thrown it flies every frame; touching an Enemy deals fire
 * damage, spawns the explosion and destroys the spell.
 */
using UnityEngine;

public class FireBallController : Spell
{
    private GameObject fireBallExplosion;
    private void Awake()
    {
        fireBallExplosion = (GameObject)Resources.Load("Effects/FireBallExplosion");
        initializeParamters(15f);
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
            obj.GetComponent<NPCEnemy>().getHit(Constants.FIREBALL_SPELL_DAMAGE);
            Instantiate(fireBallExplosion, this.transform.position, this.transform.rotation);
            // spellTransform is this object's own transform, so this removes the spell itself.
            Destroy(spellTransform.gameObject);
        }
    }
}

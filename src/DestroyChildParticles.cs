/*
 * Destroys the parent object once this particle system is no longer alive.
 */
using UnityEngine;

public class DestroyChildParticles : MonoBehaviour
{
    void LateUpdate()
    {
        if (!GetComponent<ParticleSystem>().IsAlive())
        {
            Destroy(transform.parent.gameObject);
        }
    }
}

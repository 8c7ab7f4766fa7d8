/*
 * Stops the attached particle system three seconds after Awake.
 */
using UnityEngine;

public class StopParticles : MonoBehaviour
{
    ParticleSystem successEffect;
    const float stopTime = 3;
	void Awake ()
    {
        successEffect = GetComponent<ParticleSystem>();
        Invoke("stopParticles", stopTime);
	}	
	void stopParticles ()
    {
        successEffect.Stop();
	}
}

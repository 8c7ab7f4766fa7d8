/*
 * Spins this object about Z at 60 degrees per second, in a random direction.
 */
using UnityEngine;

public class RotateEffect : MonoBehaviour
{
    Transform particleTransform;
    int rotationFactor;
    void Awake()
    {
        particleTransform = transform;
        // Integer Range excludes its upper bound, so 0 and 1 are equally likely.
        if (Random.Range(0, 2) == 0)
        {
            rotationFactor = 60;
        }
        else
        {
            rotationFactor = -60;
        }
    }

    // Update is called once per frame
    void Update()
    {
        particleTransform.Rotate(0, 0, rotationFactor * (Time.deltaTime));
    }
}

/*
 * Spins this object about its Y axis at 20 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class ExclamationMarkController : MonoBehaviour
{
    Transform exclamationTransform;
    float rotateSpeed;

    void Awake()
    {
        exclamationTransform = transform;
        rotateSpeed = 20f;
    }

    void LateUpdate()
    {
        exclamationTransform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
    }
}

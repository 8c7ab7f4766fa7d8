/*
 * Bobs the object up and down with iTween. Awake starts moveDown, and moveDown and moveUP then
 * schedule each other with Invoke every 2.9 seconds. Each call tweens 5 units over 5 seconds. When
 * a PlayerDetectionSphere collider leaves the trigger, CancelInvoke stops the cycle.
 */
using UnityEngine;

public class IdleTransformation : MonoBehaviour
{

    private Transform objectTransform;
    private float verticalDisplacement;
    private float displacementTime;

    private bool isActive;

    void Awake()
    {
        objectTransform = transform;
        verticalDisplacement = 5f;
        displacementTime = 5f;
        isActive = false;
        moveDown();
    }

    void moveDown()
    {
        iTween.MoveTo(gameObject, new Vector3(objectTransform.position.x,
            objectTransform.position.y - verticalDisplacement,
            objectTransform.position.z), displacementTime);
        // The next target is computed from the position at call time. Because 2.9 s is shorter
        // than the 5 s tween, that position is taken mid-move.
        Invoke("moveUP", 2.9f);
    }

    void moveUP()
    {
        iTween.MoveTo(gameObject, new Vector3(objectTransform.position.x,
            objectTransform.position.y + verticalDisplacement,
            objectTransform.position.z), displacementTime);
        Invoke("moveDown", 2.9f);
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("PlayerDetectionSphere"))
        {
            CancelInvoke();
        }
    }
}

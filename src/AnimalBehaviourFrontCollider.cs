using UnityEngine;

/// <summary>
/// Child trigger that sends the parent animal to a new random point when the player comes near.
/// </summary>
public class AnimalBehaviourFrontCollider : MonoBehaviour
{
    [HideInInspector]
    public AnimalBehaviour obj;

    void Start()
    {
        obj = GetComponentInParent<AnimalBehaviour>();
    }

    private void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            // Skipped while the player is already inside the parent's trigger, so the animal is
            // not re-routed on every overlap.
            if (!obj.DontRunChildTrigger)
            {
                obj.GenrateRandomPath();
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// Child trigger that sends the parent person (or animal) to a new random point when the player comes near.
/// </summary>
public class HumanBehaviourChangePathFrontColliderTrigger : MonoBehaviour
{
    [HideInInspector]
    public HumanBehaviour obj;

    void Start()
    {
        obj = GetComponentInParent<HumanBehaviour>();
    }

    private void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            // Skipped while the player is already inside the parent's trigger, so the person is
            // not re-routed on every overlap.
            if (!obj.DontRunChildTrigger)
            {
                obj.GenrateRandomPath();
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// Child trigger that sends the parent swimmer to a new random point when the player comes near.
/// </summary>
public class SwimChangePathTriggerCollider : MonoBehaviour
{
    [HideInInspector]
    public StartSwimming obj;

    // Start is called before the first frame update
    void Start()
    {
        obj = GetComponentInParent<StartSwimming>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            // Skipped while the player is already inside the parent's trigger, so the swimmer is
            // not re-routed on every overlap.
            if (!obj.DontRunChildTrigger)
            {
                obj.GenrateRandomPath();
            }
        }
    }
}

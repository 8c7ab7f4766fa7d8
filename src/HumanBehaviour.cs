using UnityEngine;
using RAIN.Core;

/// <summary>
/// Land person that roams random RunningPoints: its AIRig's "Target" is set to the next point, and a new
/// one is picked on arrival.
/// </summary>
public class HumanBehaviour : MonoBehaviour
{

    protected Refrences Data;
    int RandomNumber;
    public RAIN.Core.AIRig Rig;
    [HideInInspector]
    public bool DontRunChildTrigger;

    void Awake()
    {
        Data = FindObjectOfType<Refrences>();

        // A rig set in the inspector takes precedence over the one found among the children.
        if (!Rig)
        {
            Rig = GetComponentInChildren<AIRig>();
        }
    }

    // Start runs on the first enable, after Refrences has filled its points in Awake.
    void Start()
    {
        GenrateRandomPath();
    }

    // The points this walker roams between.
    protected virtual GameObject[] Points
    {
        get { return Data.RunningPoints; }
    }

    void LateUpdate()
    {
        // Arrival within 2 units picks the next random point.
        if (Vector3.Distance(transform.position, Points[RandomNumber].transform.position) < 2)
        {
            GenrateRandomPath();
        }
    }

    public void GenrateRandomPath()
    {
        RandomNumber = Random.Range(0, Points.Length);

        Rig.AI.WorkingMemory.SetItem("Target", Points[RandomNumber]);
    }

    /// <summary>
    /// While the player is inside this object's own trigger, the child trigger does not re-route
    /// it.
    /// </summary>
    private void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = true;
        }
    }
    private void OnTriggerExit(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = false;
        }
    }
}

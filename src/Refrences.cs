/*
 * Holds the shared point lists that the movement scripts read through FindObjectOfType. Awake
 * copies the children of three parent transforms into arrays and then detaches them, so the points
 * become root objects at the same world positions.
 */
using UnityEngine;

public class Refrences : MonoBehaviour
{

    [HideInInspector]
    public GameObject Player;
    public Transform RunningPointsParent;
    public Transform AnimalRunningPointsParent;
    public Transform JetSkiMovePointsParent;
    [HideInInspector]
    public GameObject[] RunningPoints;
    [HideInInspector]
    public GameObject[] AnimalRunningPoints;
    /// <summary>
    /// A parent with no children gives an empty array. The scripts that pick indexes from these
    /// arrays need at least one point.
    /// </summary>
    public GameObject[] JetSkiMovePoints;
    // Start is called before the first frame update
    void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player");

        // Each array is filled before DetachChildren is called, because childCount drops to zero
        // afterwards.
        RunningPoints = new GameObject[RunningPointsParent.childCount];
        for (int i = 0; i < RunningPointsParent.childCount; i++)
        {
            RunningPoints[i] = RunningPointsParent.GetChild(i).gameObject;
        }
        RunningPointsParent.DetachChildren();

        AnimalRunningPoints = new GameObject[AnimalRunningPointsParent.childCount];
        for (int i = 0; i < AnimalRunningPointsParent.childCount; i++)
        {
            AnimalRunningPoints[i] = AnimalRunningPointsParent.GetChild(i).gameObject;
        }
        AnimalRunningPointsParent.DetachChildren();


        JetSkiMovePoints = new GameObject[JetSkiMovePointsParent.childCount];
        for (int i = 0; i < JetSkiMovePointsParent.childCount; i++)
        {
            JetSkiMovePoints[i] = JetSkiMovePointsParent.GetChild(i).gameObject;
        }
        JetSkiMovePointsParent.DetachChildren();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnDrawGizmos()
    {
    }
}

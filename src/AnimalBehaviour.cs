using UnityEngine;

/// <summary>
/// Land animal that roams random AnimalRunningPoints as HumanBehaviour roams the people's points.
/// </summary>
public class AnimalBehaviour : HumanBehaviour
{
    protected override GameObject[] Points
    {
        get { return Data.AnimalRunningPoints; }
    }
}

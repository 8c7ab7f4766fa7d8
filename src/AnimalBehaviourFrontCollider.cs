using UnityEngine;

/// <summary>
/// Child trigger that sends the parent animal to a new random point when the player comes near,
/// as the people's front trigger does (AnimalBehaviour is a HumanBehaviour).
/// </summary>
public class AnimalBehaviourFrontCollider : HumanBehaviourChangePathFrontColliderTrigger
{
}

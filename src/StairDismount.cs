using UnityEngine;

/// <summary>
/// Ragdoll root; each RagdollPartScript keeps a reference to it.
/// </summary>
public class StairDismount : MonoBehaviour {
}

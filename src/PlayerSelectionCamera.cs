using UnityEngine;

/// <summary>
/// Marks the menu camera used by the player selection screen; the menu scripts only fetch it.
/// </summary>
public class PlayerSelectionCamera : MonoBehaviour {
}

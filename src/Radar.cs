using UnityEngine;

/// <summary>
/// Marks the gameplay camera's radar; the HUD and the end popups only switch it on and off.
/// </summary>
public class Radar : MonoBehaviour {
}

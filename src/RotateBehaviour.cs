using UnityEngine;

/// <summary>
/// Turns its object by RotationAmount (degrees a second about each local axis) every frame while
/// enabled.
/// </summary>
public class RotateBehaviour : MonoBehaviour {

	public Vector3 RotationAmount;

	void Update ()
	{
		transform.Rotate (RotationAmount * Time.deltaTime);
	}
}

using UnityEngine;

/// <summary>
/// Moves its object by speed (units a second, in local space) every frame while enabled.
/// </summary>
public class TranslateObject : MonoBehaviour {

	public Vector3 speed;

	void Update ()
	{
		transform.Translate (speed * Time.deltaTime);
	}
}

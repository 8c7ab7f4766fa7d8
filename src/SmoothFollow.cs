using UnityEngine;

/// <summary>
/// Main camera follow: keeps behind the object tagged "Player" at Variables.cameraDistance and at
/// the height of the camera mode, easing its height and heading toward the player's.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float height = 2f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	void Start ()
	{
		SetCameraAngle ();
	}

	void LateUpdate ()
	{
		// The player may be spawned after the camera, so it is looked up until found.
		if (!target) {
			GameObject player = GameObject.FindWithTag ("Player");
			if (!player)
				return;
			target = player.transform;
		}
		float currentRotationAngle = Mathf.LerpAngle (transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float currentHeight = Mathf.Lerp (transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		Vector3 position = target.position - Quaternion.Euler (0, currentRotationAngle, 0) * Vector3.forward * Variables.cameraDistance;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt (target);
	}

	/// <summary>
	/// Camera modes 1 to 8 give heights 2 to 9 above the player.
	/// </summary>
	public void SetCameraAngle ()
	{
		height = 1f + UserPrefs.currentCameraControl;
	}
}

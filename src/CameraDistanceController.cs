/*
 * While the animator's IsLocomotion flag is set, eases the shared Variables.cameraDistance up
 * toward 7; otherwise it eases it down toward 6.
 */
using UnityEngine;

public class CameraDistanceController : MonoBehaviour
{

	Animator playerAnim;
	void Start ()
	{
		playerAnim = this.GetComponent<Animator> ();
		Variables.cameraDistance = 7;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (playerAnim.GetBool ("IsLocomotion")) {
			// It changes by one unit per second, so going from 6 to 7 takes about a second, and
			// the last frame can overshoot slightly.
			if (Variables.cameraDistance < 7f)
				Variables.cameraDistance += Time.deltaTime;
		} else {

			if (Variables.cameraDistance > 6f)
				Variables.cameraDistance -= Time.deltaTime;
		}
	}
}

/*
 * Sways the object's y rotation back and forth between 150 and 210 degrees, using linear
 * three-second iTween rotations.
 */
using System.Collections;
using UnityEngine;

public class CatRotateScript : MonoBehaviour
{

	Vector3 lowerAngle;
	Vector3 higherAngle;
	bool lowToHigh = true;
	Hashtable argsLtoH;
	Hashtable argsHtoL;
	float time = 3f;

	// Use this for initialization
	void Start ()
	{
		
		lowerAngle = new Vector3 (0, 150f, 0);
		higherAngle = new Vector3 (0, 210f, 0);

		argsLtoH = new Hashtable ();
		argsLtoH.Add ("time", time);
		argsLtoH.Add ("rotation", higherAngle);
		argsLtoH.Add ("easetype", iTween.EaseType.linear);
		// When a tween finishes, iTween calls CatRotationComplete, which starts the opposite
		// tween, so the sway repeats without an Update loop.
		argsLtoH.Add ("oncomplete", "CatRotationComplete");

		argsHtoL = new Hashtable ();
		argsHtoL.Add ("time", time);
		argsHtoL.Add ("rotation", lowerAngle);
		argsHtoL.Add ("easetype", iTween.EaseType.linear);
		argsHtoL.Add ("oncomplete", "CatRotationComplete");

		iTween.RotateTo (gameObject, argsLtoH);
	}

	/// <summary>
	/// lowToHigh records which tween just ended: true after the 150 to 210 sweep, so the return
	/// tween is started next.
	/// </summary>
	void CatRotationComplete ()
	{
		if (lowToHigh) {
			lowToHigh = false;
			iTween.RotateTo (gameObject, argsHtoL);
		} else {
			lowToHigh = true;
			iTween.RotateTo (gameObject, argsLtoH);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// A click whose ray hits a collider tagged Player plays cat sound 0.
		if (Input.GetMouseButtonDown (0)) {

			Ray rayTouch = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit raycastHit;
			if (Physics.Raycast (rayTouch, out raycastHit)) {
				GameObject touchedObject = raycastHit.collider.gameObject;
				if (touchedObject.CompareTag ("Player")) {
					SingeltonBase<SoundManager>.Instance.playCatSound (0);
				}
			}
		}
	}
}

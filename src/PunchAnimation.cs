/*
 * Shakes its object's scale on the y axis for one second on start.
 */
using UnityEngine;

public class PunchAnimation : MonoBehaviour {

	void Start () {
			iTween.ShakeScale (this.gameObject, iTween.Hash ("y", -5f, "time", 1));
	}
}

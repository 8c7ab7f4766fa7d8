using UnityEngine;

public class AnimationRight : MonoBehaviour {

	// Use this for initialization
	void Start () {

			// Slides to x = 0.65 over two seconds from wherever it starts.
			iTween.MoveTo (gameObject, iTween.Hash ("x", .65f, "time", 2f));

	}
}

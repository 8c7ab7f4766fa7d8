/*
 * Slides the object in from y 1 to where it was placed, over two seconds; CloseAnimate moves it to
 * y 3.
 */
using UnityEngine;

public class AnimationDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// An object named AnimalDescriptionPanel is skipped, so it must call OpenAnimate itself.
		if (gameObject.name != "AnimalDescriptionPanel") {
			OpenAnimate ();
		}
	}

	public void OpenAnimate () {
			iTween.MoveFrom(gameObject, iTween.Hash("y",1f, "time", 2f));

	}

	public void CloseAnimate(){
		iTween.MoveTo(gameObject, iTween.Hash("y",3f, "time", 2f));
	}
}

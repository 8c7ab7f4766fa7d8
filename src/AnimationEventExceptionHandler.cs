/*
 * Empty handlers for the swim stroke animation events endSwimStroke and startSwimStroke.
 */
using UnityEngine;

public class AnimationEventExceptionHandler : MonoBehaviour {

	public void endSwimStroke(){
	}

	public void startSwimStroke(){
	}
}

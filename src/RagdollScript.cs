using UnityEngine;

public class RagdollScript : MonoBehaviour {

	void SetKinematic (bool newValue) {
		Rigidbody[] bodies = GetComponentsInChildren < Rigidbody > ();
		
		foreach (Rigidbody rigidbody in bodies) {
			rigidbody.isKinematic = newValue;
		}
	}
	// Use this for initialization
	void Start () {
		// The ragdoll starts frozen so the Animator drives the bones.
		SetKinematic (true);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Space)) {
			SetKinematic (false);
			// The Animator must be off too, or it keeps overriding bone poses set by physics.
			GetComponent < Animator > ().enabled = false;
		}
	}
}

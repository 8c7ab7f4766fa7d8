/*
 * Wakes NPCs and props while their colliders are inside this trigger, and puts them back to sleep
 * when they leave. OnTriggerEnter turns on physics, AI, the Animator and the movement scripts it
 * finds on the entering object. OnTriggerExit turns the same ones off and makes the Rigidbody
 * kinematic again. In each of the two else-if chains only the first script found is switched, so
 * an object that carries several of them changes just one.
 */
using UnityEngine;

public class NPCDisableEnableInSpecificRange : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Each check uses Unity's object-to-bool conversion, so a missing component is skipped without
	/// error. The legacy Animation is switched off here, and the exit handler leaves it as it is.
	/// </summary>
	void OnTriggerEnter (Collider collide)
	{
		if (collide.gameObject.GetComponent<Animation> ()) 
		{
			collide.gameObject.GetComponent<Animation> ().enabled = false;
		}
		if (collide.gameObject.GetComponent<DeAttachParent> ()) 
		{
			collide.gameObject.GetComponent<DeAttachParent> ().enabled = true;
		}
		if (collide.gameObject.GetComponent<Rigidbody> ()) 
		{
			collide.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		}
		// The AI rig is looked up on the object and on its children.
		if (collide.gameObject.GetComponentInChildren<RAIN.Core.AIRig> ()) 
		{
			collide.gameObject.GetComponentInChildren<RAIN.Core.AIRig> ().enabled = true;
		}
		if (collide.gameObject.GetComponent<Animator> ()) 
		{
			collide.gameObject.GetComponent<Animator> ().enabled = true;
		}
		// Priority order is HumanBehaviour, then StartSwimming, then AnimalBehaviour. For example,
		// an object with both StartSwimming and AnimalBehaviour only gets StartSwimming enabled.
		if (collide.gameObject.GetComponent<HumanBehaviour> ()) 
		{
			collide.gameObject.GetComponent<HumanBehaviour> ().enabled = true;
		}
		else if (collide.gameObject.GetComponent<StartSwimming> ())
		{
			collide.gameObject.GetComponent<StartSwimming> ().enabled = true;
		}
		else if (collide.gameObject.GetComponent<AnimalBehaviour> ()) 
		{
			collide.gameObject.GetComponent<AnimalBehaviour> ().enabled = true;
		}
		if (collide.gameObject.GetComponent<Jet_Ski_Move> ()) 
		{
			collide.gameObject.GetComponent<Jet_Ski_Move> ().enabled = true;
		}
		// The same first-match rule applies to the front-collider scripts:
		// HumanBehaviourChangePathFrontColliderTrigger wins over AnimalBehaviourFrontCollider,
		// which wins over SwimChangePathTriggerCollider.
		if (collide.gameObject.GetComponent<HumanBehaviourChangePathFrontColliderTrigger> ()) 
		{
			collide.gameObject.GetComponent<HumanBehaviourChangePathFrontColliderTrigger> ().enabled = true;
		}
		else if (collide.gameObject.GetComponent<AnimalBehaviourFrontCollider> ()) 
		{
			collide.gameObject.GetComponent<AnimalBehaviourFrontCollider> ().enabled = true;
		}
		else if (collide.gameObject.GetComponent<SwimChangePathTriggerCollider> ()) 
		{
			collide.gameObject.GetComponent<SwimChangePathTriggerCollider> ().enabled = true;
		}

	}


	/// <summary>
	/// Mirrors OnTriggerEnter with the same priority chains, so the script enabled on entry is the
	/// one disabled here.
	/// </summary>
	void OnTriggerExit (Collider collide)
	{
		if (collide.gameObject.GetComponent<DeAttachParent> ()) 
		{
			collide.gameObject.GetComponent<DeAttachParent> ().enabled = false;
		}
		// Made kinematic again so the body stops reacting to physics while out of range.
		if (collide.gameObject.GetComponent<Rigidbody> ()) 
		{
			collide.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		}
		if (collide.gameObject.GetComponentInChildren<RAIN.Core.AIRig> ()) 
		{
			collide.gameObject.GetComponentInChildren<RAIN.Core.AIRig> ().enabled = false;
		}
		if (collide.gameObject.GetComponent<Animator> ()) 
		{
			collide.gameObject.GetComponent<Animator> ().enabled = false;
		}
		if (collide.gameObject.GetComponent<HumanBehaviour> ()) 
		{
			collide.gameObject.GetComponent<HumanBehaviour> ().enabled = false;
		}
		else if (collide.gameObject.GetComponent<StartSwimming> ())
		{
			collide.gameObject.GetComponent<StartSwimming> ().enabled = false;
		}
		else if (collide.gameObject.GetComponent<AnimalBehaviour> ()) 
		{
			collide.gameObject.GetComponent<AnimalBehaviour> ().enabled = false;
		}
		if (collide.gameObject.GetComponent<Jet_Ski_Move> ()) 
		{
			collide.gameObject.GetComponent<Jet_Ski_Move> ().enabled = false;
		}
		if (collide.gameObject.GetComponent<HumanBehaviourChangePathFrontColliderTrigger> ()) 
		{
			collide.gameObject.GetComponent<HumanBehaviourChangePathFrontColliderTrigger> ().enabled = false;
		}
		else if (collide.gameObject.GetComponent<AnimalBehaviourFrontCollider> ()) 
		{
			collide.gameObject.GetComponent<AnimalBehaviourFrontCollider> ().enabled = false;
		}
		else if (collide.gameObject.GetComponent<SwimChangePathTriggerCollider> ()) 
		{
			collide.gameObject.GetComponent<SwimChangePathTriggerCollider> ().enabled = false;
		}


	}




}

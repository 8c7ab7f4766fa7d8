using UnityEngine;

public class RandomGrab : StateMachineBehaviour {

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Requires DeAttachParent on the animated object; entering this state sets ParentNull.
		animator.gameObject.GetComponent<DeAttachParent>().ParentNull = true;
	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
	}
}

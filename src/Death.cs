using UnityEngine;

public class Death : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Resets Death on entry so the death transition does not retrigger.
		animator.SetBool ("Death", false);
	}


}

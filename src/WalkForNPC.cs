using UnityEngine;

public class WalkForNPC : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Clears Run so a still-set flag cannot pull the NPC from walk back to run.
		animator.SetBool ("Run", false);

	}
}

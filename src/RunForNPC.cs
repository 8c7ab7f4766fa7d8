using UnityEngine;

public class RunForNPC : StateMachineBehaviour {

	

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Clears Walk so a still-set flag cannot pull the NPC from run back to walk.
		animator.SetBool ("Walk", false);


	}
}

using UnityEngine;

public class BiteLow : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Requires Player1 on the same GameObject as the Animator; biting stops all locomotion
		// flags.
		animator.gameObject.GetComponent<Player1> ().isWalking = false;
		animator.gameObject.GetComponent<Player1> ().isRunning = false;
		animator.gameObject.GetComponent<Player1> ().isSwimming = false;
		
	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
	}


}

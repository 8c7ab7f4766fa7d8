using UnityEngine;

public class Idle : StateMachineBehaviour {


	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Back in idle, the one-shot hit and bite flags are cleared.
		animator.SetBool ("GetHit", false);
		animator.SetBool ("BiteLow", false);
		animator.SetBool ("BiteHigh", false);
	}

}

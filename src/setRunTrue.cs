using UnityEngine;

public class setRunTrue : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Entering run clears every other locomotion and one-shot flag, leaving only Run able to
		// stay set.
		animator.SetBool ("BiteLow", false);
		animator.SetBool ("BiteHigh", false);
		animator.SetBool ("Walk", false);
		animator.SetBool ("Swim", false);
		animator.SetBool ("GetHit", false);

	}
}

using UnityEngine;

public class Swim : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{

		// Entering swim clears land locomotion and one-shot flags, so only Swim can stay set.
		animator.SetBool ("Run", false);
		animator.SetBool ("Walk", false);
		animator.SetBool ("GetHit", false);
		animator.SetBool ("BiteLow", false);
		animator.SetBool ("BiteHigh", false);


	}
}

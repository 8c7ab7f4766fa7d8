using UnityEngine;

public class Walk : StateMachineBehaviour
{

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{

		// Entering walk clears run, swim and one-shot flags, so only Walk can stay set.
		animator.SetBool ("Run", false);
		animator.SetBool ("Swim", false);
		animator.SetBool ("GetHit", false);
		animator.SetBool ("BiteLow", false);
		animator.SetBool ("BiteHigh", false);

	}


}

using UnityEngine;

public class BiteFalse : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		// Clears Bite on entry so the bite transition fires once per SetBool.
		animator.SetBool ("Bite", false);
	}
}

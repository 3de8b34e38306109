/*
 * Animator state behaviour that, on entering its state, writes
 * Game.game.randomForThisFrame(numberOfVariations) into next_idle_state_index. It then fires
 * pick_next_state so the controller's transitions can branch on that index.
 */
using UnityEngine;


public class PickRandom : StateMachineBehaviour  {

	public int numberOfVariations;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		animator.SetInteger("next_idle_state_index", Game.game.randomForThisFrame(this.numberOfVariations));
		animator.SetTrigger("pick_next_state");
	}
	
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

	}

	override public void OnStateMachineEnter(Animator animator, int stateMachinePathHash) {

	}
}

/*
 * Clears the LightUp animator flag when the attached state exits.
 */
using UnityEngine;

public class LightOff : StateMachineBehaviour
{
  public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
  {
    animator.SetBool("LightUp", false);
  }
}

/*
 * Animator behaviour that makes the wild cat jump, using a static height, whenever the Jump state
 * is entered; being shared between animators, it keeps no per-animator state.
 */
using UnityEngine;

[SharedBetweenAnimators]
public class WildCatStateMachine : StateMachineBehaviour
{


    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (stateInfo.IsName("Jump"))
        {
            SingletonOnAwake<WildCatContainer>.Instance.WildCatChar.OnJump(WildCatBehaviour.m_staticJumpHeight);
        }
    }
}

/*
 * Shared base for NPC animator states. Entry caches the animator, transform, state and layer, and
 * can face the camera. It also publishes StateBehaviour as the BehaviourIndex integer. Exit can
 * face the camera again.
 */
using UnityEngine;


public class NPCActionBase : StateMachineBehaviour
{
    public float ActionDuration = 1;

    public bool FaceCameraAtStart;
    public bool FaceCameraAtEnd;

    protected NPCBehaviour StateBehaviour;

    protected Transform _t;
    protected Animator _animator;

    protected AnimatorStateInfo _state;
    protected int _layerIndex;


    public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo,int layerIndex)
    {
        _t = animator.transform;
        _animator = animator;
        _state = stateInfo;
        _layerIndex = layerIndex; 

        if (FaceCameraAtStart) {
            FaceCamera();
        }

        animator.SetInteger("BehaviourIndex", (int)StateBehaviour);
    }

    public override void OnStateExit(Animator animator,AnimatorStateInfo stateInfo,int layerIndex)
    {
        if(FaceCameraAtEnd)
        {
            FaceCamera();
        }
    }

    protected void FaceCamera()
    {
        // Uses _t cached on entry, so it must not run before OnStateEnter.
        _t.LookAt( SingletonOnAwake<CameraController>.Instance.mCamera.transform);
    }


}

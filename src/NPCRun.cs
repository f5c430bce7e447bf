/*
 * Awake assigns NPCBehaviour.Idle, which the base writes to BehaviourIndex on entry.
 */
using UnityEngine;

public class NPCRun : NPCActionBase
{
    private void Awake()
    {
        StateBehaviour = NPCBehaviour.Idle;
    }
}

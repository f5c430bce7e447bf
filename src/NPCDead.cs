/*
 * Awake assigns NPCBehaviour.Run, which the base writes to BehaviourIndex on entry.
 */
using UnityEngine;

public class NPCDead : NPCActionBase
{
    private void Awake()
    {
        StateBehaviour = NPCBehaviour.Run; 
    }


}

/*
 * Awake assigns the enum's default value, which the base writes to BehaviourIndex.
 */
using UnityEngine;

public class NPCIdle : NPCActionBase {
    private void Awake ()
    {
        StateBehaviour = default(NPCBehaviour);
    }

}

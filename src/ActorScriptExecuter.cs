/*
 * Declares an empty Animator state-machine behaviour with no callbacks of its own.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class ActorScriptExecuter : StateMachineBehaviour
{
}

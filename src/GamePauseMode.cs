/*
 * Pausing turns off the character's animator once; no per-frame run loop starts.
 */
using UnityEngine;
using System.Collections;

public class GamePauseMode : GameMode
{
    public override IEnumerator Begin()
    {
        PlayerController.Instance.mCharacterAnimModel.SetAnimatorState(false);
        yield return null;
    }
}

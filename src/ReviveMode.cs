/*
 * The game mode right after a revive: the obstacles around the runner are cleared, the runner
 * gets a short shield and stands up, and the round goes back to running. The gem price of a
 * revive doubles with each revive bought with gems in the round (a bought free-revive privilege
 * makes one revive free).
 */
using System.Collections;
using UnityEngine;

public class ReviveMode : GameMode
{
    private const int REVIVE_BASE_GEM_NUM = 1;          // 第一次复活的钻石数
    private const int REVIVE_MAX_DOUBLE_TIMES = 6;      // 价格最多翻倍次数
    private const float REVIVE_CLEAR_RANGE = 60f;       // 复活时清除障碍的范围
    private const float REVIVE_SHIELD_TIME = 3f;
    private const float REVIVE_STAND_UP_TIME = 1f;

    public static int GetCurrentReviveNeedGemNum()
    {
        if (RevivePushPackageMgr.CanPrivilegeFreeRevive())
        {
            return 0;
        }
        int iTimes = Mathf.Min(GameRoundInfo.OneRoundReviveCount_diamond.Value, REVIVE_MAX_DOUBLE_TIMES);
        return REVIVE_BASE_GEM_NUM << iTimes;
    }

    public override IEnumerator Begin()
    {
        AudioManager.Instance.MuteBGM(false);
        mPlayerController.ResetJump();
        mPlayerController.mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BDeath, false);
        mPlayerController.mCharacterAnimModel.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TRevive);
        mRoadController.ClearCurrentTrackObstacle(mPlayerController.mCurrentPos, REVIVE_CLEAR_RANGE);
        mPlayerController.Move(0, true);
        PropItemEffectManager.AddItemEffect<ShieldEffect>(null, REVIVE_SHIELD_TIME, 0, null);

        float dStartTime = Time.time;
        while (Time.time - dStartTime < REVIVE_STAND_UP_TIME)
        {
            float dRatio = 0;
            Vector3 followmePos = mPlayerController.GetFollowMeTransVec(true, ref dRatio);
            mCameraController.UpdateFollowTrans(followmePos, mPlayerController.mCurrentFoward, dRatio);
            yield return null;
        }
        mGameController.ChangeMode(GAME_MODE_TYPE.Running, null);
    }

    public override void HandleSwipe(TouchSceenDir swipeDir, Vector3 inputMousePos)
    {
    }
}

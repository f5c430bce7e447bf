/*
 * Handles taps and drags on one body-part collider of the home-screen pet and turns them into
 * animations, sounds, analytics events, happiness gains and guide progress. ClickHandler runs a
 * chain of guards, then counts repeated taps toward a faint (head) or grasp (other parts), and
 * otherwise plays a per-part click animation whose callback clears the click flag. DragHandler
 * starts a petting loop: PlayTouchAnim plays a start or continue animation, and PlayTouchCallback
 * keeps chaining it while m_touching stays true. CheckTouching clears m_touching 0.2 s after the
 * last drag. The role's PlayingClickAnim/PlayingTouchAnim flags and the heart effect on
 * HomeSceneMgr are shared by every body part.
 */
using UnityEngine;
using System.Collections;

public class HomeRoleBodyPart : MonoBehaviour
{
    /// <summary>
    /// Selects the click animation and the touch start/continue/end animations. HEAD taps feed the
    /// per-instance faint counter, and every other part feeds the static grasp counter on
    /// HomeRoleController.
    /// </summary>
    public BODY_PART_TYPE m_bodyPartType;

    /// <summary>
    /// Set on each qualifying drag and cleared by CheckTouching 0.2 s after the last one.
    /// PlayTouchAnim reads it to choose start or continue, and PlayTouchCallback reads it to decide
    /// whether to keep looping.
    /// </summary>
    private bool m_touching = false;
    //点击头部的次数
    private int m_clickHeadCount = 0;
    //点击头部的时间
    private int m_clickHeadTime = 0;
    //记录点击值
    private bool m_clickState = false;
    /// <summary>
    /// Set to false for good by MoveNextGuideStep, after which this instance never creates the
    /// heart effect again.
    /// </summary>
    private bool m_isEnableAixingEffect = true;

    /// <summary>
    /// 功能：HomeRole控制器
    /// </summary>
    public HomeRoleController RoleControl
    {
        // Resolved through the scene singleton on every access, so it follows whatever controller
        // HomeSceneMgr currently holds.
        get { return HomeSceneMgr.instance.RoleControl; }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        // Assigning rather than adding with += replaces any handler already on this object's NGUI
        // listener.
        UIEventListener.Get(gameObject).onClick = ClickHandler;
        UIEventListener.Get(gameObject).onDrag = DragHandler;
    }
    /// <summary>
    /// 功能：重置
    /// </summary>
    void OnEnable()
    {
        // Runs on every activation, so a part re-enabled while the garden scene is current
        // switches itself straight back off.
        if (HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.GARDEN)
        {
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 功能：触摸点击事件
    /// </summary>
    /// <param name="go"></param>
    private void ClickHandler(GameObject go)
    {
        //点击就停止播放
        AudioManager.Instance.stopRoleVoice();

        // The voice is stopped before any guard, so even a tap that is ignored silences the role.
        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
        {
            // 养成新手引导期间不允许操作主界面的GARFIELD
            return;
        }

        if (UIMgr.IsPageActive(UIPage.ElfUI))
        {
            // 仓鼠或猫的UI激活期间禁用GARFIELD的点击
            return;
        }

        if (IsToilet())
        {
            return;
        }

        // These guards keep a tap from interrupting the faint, grasp/scratch and shake animations
        // while they are the current special animation.
        if (RoleControl.SpecialAnimName == HomeRoleAnimName.CLICK_HEAD_FAINT)
        { // 触发的是点击头部的晕倒动画
            return;
        }

        if (RoleControl.SpecialAnimName == HomeRoleAnimName.CLICK_ANYPART_GRASP || RoleControl.SpecialAnimName == HomeRoleAnimName.CLICK_ANYPART_SCRATCH)
        {
            return;
        }

        if (RoleControl.SpecialAnimName == HomeRoleAnimName.SHAKE)
        {
            return;
        }

        // A tap during bathing plays shake instead. While shake is the special animation, the
        // guard above blocks further taps.
        if (RoleControl.Bathing)
        { // 洗澡时
            RoleControl.PlaySpecialAnim(HomeRoleAnimName.SHAKE);
            return;
        }

        // A tap only reacts while the role is sleeping, idling, or already in a click or touch
        // animation. In any other state it is ignored.
        if (!RoleControl.Sleeping && !RoleControl.PlayingIdle && !RoleControl.PlayingClickAnim && !RoleControl.PlayingTouchAnim)
        {
            return;
        }

        if ((HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.LIVINGROOM || HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.GARDEN)
            && m_bodyPartType == BODY_PART_TYPE.HEAD
        )
        {
            // 特殊处理：点击头需求计数
            int curTime = (int)ServerTime.Instance.CurrentTimeStamp;
            // The window is anchored at the first tap of a run, because m_clickHeadTime is only
            // set on reset. Taps at 100, 105 and 109 give counts 1, 2 and 3 and trigger the faint.
            // Taps at 100 and then 111 reset, since 111 > 110, and start a new run at count 1.
            if (m_clickHeadCount == 0 || curTime > m_clickHeadTime + 10)
            { // 最后一次点击过10秒后重新计数
                m_clickHeadCount = 0;
                m_clickHeadTime = curTime;
            }
            m_clickHeadCount++;
            if (m_clickHeadCount >= 3)
            { // 通过了点击3次的检验弹出晕倒动画
                m_clickHeadCount = 0;
                m_clickHeadTime = 0;
                RoleControl.PlaySpecialAnim(HomeRoleAnimName.CLICK_HEAD_FAINT);
                //特效
                string str = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";
                // The faint effect is attached to the head bone found by that hierarchy path under
                // the role model.
                EffectControl.Instance.CreateEffect(eEffectType.HomeRoleFaint, HomeSceneMgr.instance.RoleAnimModel.RoleModel.Find(str)
                    , 2.92f);

                // Removes any heart effect so it does not linger over the faint.
                HomeSceneMgr.instance.ClearEffect_aixing(m_touching);

                return;
            }
            else
            { // 没到弹出晕倒时则弹出点击提示闲话框
                // The first and second head taps of a run open the gift dialog and then fall
                // through to the normal head click animation below.
                GiftUIMgr.OpenGiftDialog(GameEnum.GiftPopPos.ClickGarfield, null);//点击garfield提示闲话框                    
            }

        }
        else
        {
            // Any tap that passes the guards but is not a head tap in these scenes breaks the head
            // run, so the three head taps must come in a row.
            m_clickHeadCount = 0;
            m_clickHeadTime = 0;
        }

        if ((HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.GARDEN || HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.LIVINGROOM ||
            HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.BATHROOM) && m_bodyPartType != BODY_PART_TYPE.HEAD)
        {
            // 特殊处理："捏garfield" 需求计数
            int curTime = (int)ServerTime.Instance.CurrentTimeStamp;
            // The counter and timestamp are static on HomeRoleController, so taps on belly, tail,
            // feet and other non-head parts all add to one shared run with the same anchored
            // 10-unit window.
            if (HomeRoleController.m_clickAnyPartCount == 0 || curTime > HomeRoleController.m_clickAnyPartTime + 10)
            { // 最后一次点击过10秒后重新计数
                HomeRoleController.m_clickAnyPartCount = 0;
                HomeRoleController.m_clickAnyPartTime = curTime;
            }
            HomeRoleController.m_clickAnyPartCount++;
            if (HomeRoleController.m_clickAnyPartCount >= 3)
            {
                HomeRoleController.m_clickAnyPartCount = 0;
                HomeRoleController.m_clickAnyPartTime = 0;

                // Random.Range with ints excludes the upper bound, so bop is 0 or 1. On the third
                // tap there is a 50% chance of grasp; otherwise the counter is already reset and
                // the normal click plays.
                int bop = UnityEngine.Random.Range(0, 2);
                if (bop == 0)
                {
                    string clickAnimName = string.Empty;

                    string[] animNameList = new string[] { HomeRoleAnimName.CLICK_ANYPART_GRASP };
                    // The list has one entry, so index is always 0.
                    var index = UnityEngine.Random.Range(0, animNameList.Length);
                    clickAnimName = animNameList[index];

                    RoleControl.PlaySpecialAnim(clickAnimName);
                    if (animNameList[index].ToString() == HomeRoleAnimName.CLICK_ANYPART_SCRATCH)
                    { // 判断抓挠时关闭UIRoot遮罩
                        UIAdapter.uiRoot.gameObject.SetActive(false);
                    }
                    HomeSceneMgr.instance.ClearEffect_aixing(m_touching);
                    return;
                }
            }

        }
        else
        {
            // A head tap or a scene outside these three resets the shared run.
            HomeRoleController.m_clickAnyPartCount = 0;
            HomeRoleController.m_clickAnyPartTime = 0;
        }

        string clickAnim = string.Empty;

        // Nose and hands reuse the head animation, and both feet share the foot animation. A type
        // not listed leaves clickAnim empty, so no animation, sound or event follows, but the
        // heart effect is still cleared.
        switch (m_bodyPartType)
        {
            case BODY_PART_TYPE.HEAD: clickAnim = HomeRoleAnimName.CLICK_HEAD; break;
            case BODY_PART_TYPE.BELLY: clickAnim = HomeRoleAnimName.CLICK_BELLY; break;
            case BODY_PART_TYPE.LEFT_FOOT: clickAnim = HomeRoleAnimName.CLICK_FOOT; break;
            case BODY_PART_TYPE.RIGHT_FOOT: clickAnim = HomeRoleAnimName.CLICK_FOOT; break;
            case BODY_PART_TYPE.TAIL: clickAnim = HomeRoleAnimName.CLICK_TAIL; break;
            case BODY_PART_TYPE.NOSE: clickAnim = HomeRoleAnimName.CLICK_HEAD; break;
            case BODY_PART_TYPE.LEFT_HAND: clickAnim = HomeRoleAnimName.CLICK_HEAD; break;
            case BODY_PART_TYPE.RIGHT_HAND: clickAnim = HomeRoleAnimName.CLICK_HEAD; break;
        }

        if (!string.IsNullOrEmpty(clickAnim))
        {
            // The flags are set before playing so that a quick second tap passes the state guard,
            // and so that drag handling sees a click rather than a touch in progress.
            // PlayClickAnimCallback clears the click flag.
            RoleControl.PlayingClickAnim = true;
            RoleControl.PlayingTouchAnim = false;
            RoleControl.PlaySpecialAnim(clickAnim, !RoleControl.Sleeping, PlayClickAnimCallback);
            Sound sound = Sound.None;
            // Feet and tail share one sound. The switch matches on the animation, so nose and
            // hands get the head sound.
            switch (clickAnim)
            {
                case HomeRoleAnimName.CLICK_BELLY: sound = Sound.Role_Click01; break;
                case HomeRoleAnimName.CLICK_HEAD:  sound = Sound.Role_Click02; break;
                case HomeRoleAnimName.CLICK_FOOT:
                case HomeRoleAnimName.CLICK_TAIL:  sound = Sound.Role_Click03; break;
            }
            if (sound != Sound.None)
            {
                AudioManager.Instance.PlayGameEffectsMusic(sound);
            }

            string sendName = string.Empty;
            // Each scene maps to its own event id. The garden reports under a different event name
            // from the other rooms, and scenes not listed send nothing.
            switch (HomeSceneMgr.instance.CurSceneType)
            {//暂时配后台
                case HOME_SCENE_TYPE.GARDEN: sendName = "35001"; break;
                case HOME_SCENE_TYPE.LIVINGROOM: sendName = "35002"; break;
                case HOME_SCENE_TYPE.DININGROOM: sendName = "35003"; break;
                case HOME_SCENE_TYPE.BATHROOM: sendName = "35004"; break;
                case HOME_SCENE_TYPE.BEDROOM: sendName = "35005"; break;
            }

            if (!string.IsNullOrEmpty(sendName))
            {
                if ("35001".Equals(sendName))
                    GarfieldDsTrack.CustomEventFlow("mainwnd_click", sendName);
                else
                    GarfieldDsTrack.CustomEventFlow("homewnd_click", sendName);
            }
        }

        // Reached after every tap that got past the guards, except the faint and grasp paths,
        // which clear it themselves before returning.
        HomeSceneMgr.instance.ClearEffect_aixing(m_touching); //清理碰触特效
    }
    /// <summary>
    /// 功能：点击动画播放回调
    /// </summary>
    private void PlayClickAnimCallback()
    {
        // If the role is asleep, the asleep animation is restarted so a tap on a sleeping role
        // ends with it back asleep.
        RoleControl.PlayingClickAnim = false;
        if (RoleControl.Sleeping)
        {
            RoleControl.PlaySpecialAnim(HomeRoleAnimName.ASLEEP, true);
        }
    }
    /// <summary>
    /// 触摸拖拽事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="delta"></param>
    private void DragHandler(GameObject go, Vector2 delta)
    {
        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
        {
            ConfigNewGuideStep stepConfig = NewGuideMgr.Instance.GetCurrentConfig();
            // During the home guide, dragging is only allowed when no step config is returned or
            // the current step's ID is 40010.
            if (stepConfig != null && stepConfig.ID != 40010)
            {
                return;
            }
        }

        if (IsToilet())
        {
            return;
        }

        // Unlike a tap, the faint only blocks dragging once FaintFalldown is set, and scratch is
        // not blocked here.
        if (RoleControl.SpecialAnimName == HomeRoleAnimName.CLICK_HEAD_FAINT && RoleControl.FaintFalldown)
        { // 触发的是点击头部的晕倒动画且garfield已倒下
            return;
        }

        if (RoleControl.SpecialAnimName == HomeRoleAnimName.CLICK_ANYPART_GRASP)
        {
            return;
        }

        if (RoleControl.SpecialAnimName == HomeRoleAnimName.SHAKE)
        {
            return;
        }

        // sqrMagnitude < 1 means the drag delta is shorter than 1. For example, (0.6, 0.6) gives
        // 0.72 and is ignored.
        if (delta.sqrMagnitude < 1f)
        { // 移动极短距离时不播放动画
            return;
        }

        if (RoleControl.Sleeping)
        {
            return;
        }

        // Only the first drag of a stroke starts an animation. Later drags just extend m_touching,
        // and PlayTouchCallback chains the continue animation itself.
        if (!m_touching && !RoleControl.PlayingTouchAnim)
        {
            PlayTouchAnim();
        }
        m_touching = true;
        // Both calls use the string form, which lets StopCoroutine match the running instance.
        // Restarting it on every drag debounces m_touching until 0.2 s pass with no drag.
        StopCoroutine("CheckTouching");
        StartCoroutine("CheckTouching");
    }
    /// <summary>
    /// 功能：触摸动画
    /// </summary>
    private void PlayTouchAnim()
    {
        // Once the guide threshold is reached, no new touch animation starts. PlayTouchCallback
        // plays the end animation and advances the guide.
        if (IsTouchGuideReach())
        {
            return;
        }

        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
        {
            // The guide's finger, tips and skip button are hidden while petting is under way.
            GuidePage.Instance.SetActiveFinger(false);
            GuidePage.Instance.SetActiveTips(false);
            GuidePage.Instance.SetActiveSkipBtn(false);
        }
        RoleControl.PlayingTouchAnim = true;
        RoleControl.PlayingClickAnim = false;
        // From DragHandler m_touching is still false, so the start animation plays. Calls chained
        // from PlayTouchCallback come while it is true, so the continue animation plays.
        string animName = !m_touching ? GetTouchStartAnimName() : GetTouchContinueAnimName();
        RoleControl.PlaySpecialAnim(animName, false, PlayTouchCallback);

        if (HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.LIVINGROOM)
        {
            // Each start or continue cycle in the living room adds the item's value to happiness
            // again. With a value of 5, three cycles add 15.
            ConfigItem item = ConfigItem.GetByKey((int)ItemID.Garfield_reward);
            if (item != null)
            {
                int roleId = RoleControl.RoleId;
				HomeDataMgr.instance.ChangeRoleValue(roleId, HOME_ROLE_VALUE_TYPE.HAPPY, (int)item.ItemValue);
			}
        }
        // The effect lives on HomeSceneMgr, so at most one heart effect exists across all body
        // parts.
        if (HomeSceneMgr.instance._aixinEffect == null && m_isEnableAixingEffect)
        {
            eEffectType effectType;
            switch ( HomeSceneMgr.instance.CurSceneType )
            {
                case HOME_SCENE_TYPE.DININGROOM:
                    effectType = eEffectType.aixing_EF_Food;
                    break;
                case HOME_SCENE_TYPE.BATHROOM:
                    effectType = eEffectType.aixing_EF_WC;
                    break;
                case HOME_SCENE_TYPE.BEDROOM:
                    effectType = eEffectType.aixing_EF_Bed;
                    break;
                case HOME_SCENE_TYPE.LIVINGROOM:
                case HOME_SCENE_TYPE.GARDEN:
                default:
                    effectType = eEffectType.aixing_EF_Main;
                    break;
            }
            HomeSceneMgr.instance.currentAiXingEffectType = effectType;
            HomeSceneMgr.instance._aixinEffect = EffectControl.Instance.CreateEffect(
                effectType, HomeSceneMgr.instance.RoleAnimModel.RoleModel, 0.0F);

            AudioManager.Instance.stopRoleVoice();
            if (HomeSceneMgr.instance._aixinEffect != null)
            {
                 // The offset is local to the role model the effect was created under.
                 HomeSceneMgr.instance._aixinEffect.localPosition = new Vector3(0f, 0.3f, -0.2f);
            }
        }
    }
    /// <summary>
    /// 播放触摸动画
    /// </summary>
    private void PlayTouchCallback()
    {
        // A finished touch animation either ends petting and advances the guide, chains another
        // cycle while still touching, or plays the end animation and refreshes the guide UI.
        RoleControl.PlayingTouchAnim = false;
        if (IsTouchGuideReach())
        {
            RoleControl.PlaySpecialAnim(GetTouchEndAnimName(), true);
            StartCoroutine(MoveNextGuideStep());
        }
        else if (m_touching)
        {
            PlayTouchAnim();
        }
        else
        {
            RoleControl.PlaySpecialAnim(GetTouchEndAnimName(), true);
            if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
            {
                GuidePage.Instance.UpdateUI();
            }
        }

        HomeSceneMgr.instance.ClearEffect_aixing(m_touching); //清理碰触特效
    }
    /// <summary>
    /// 新手引导开关
    /// </summary>
    /// <returns></returns>
    private IEnumerator MoveNextGuideStep()
    {
        // The one-second wait lets the end animation play before idling and advancing the guide.
        yield return new WaitForSeconds(1f);
        m_isEnableAixingEffect = false; //新手引导步骤过后关闭爱心动画
        m_touching = false;
        // The role data is written directly here rather than through HomeDataMgr.ChangeRoleValue.
        RoleControl.RoleData.Values[3] = 2999;
        RoleControl.PlayIdle();

        // The bedroom room item is shown before the guide moves to its next step.
        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowRoomItem(HOME_SCENE_TYPE.BEDROOM);
        NewGuideMgr.Instance.MoveNextStep();

        HomeSceneMgr.instance.ClearEffect_aixing(m_touching); //清理碰触特效
    }
    /// <summary>
    /// 功能：确认是否处于触摸状态
    /// </summary>
    /// <returns></returns>
    private IEnumerator CheckTouching()
    {
        // If no drag arrives within 0.2 s, this instance finishes and the stroke counts as over.
        yield return new WaitForSeconds(0.2f);
        m_touching = false;
    }
    /// <summary>
    /// 功能：触摸动画通用方法
    /// </summary>
    /// <returns></returns>
    private string GetTouchStartAnimName()
    {
        string animName = string.Empty;
        // Every non-belly part shares the head animations, as in the two methods below. An
        // unlisted type returns an empty string.
        switch (m_bodyPartType)
        {
            case BODY_PART_TYPE.HEAD:
            case BODY_PART_TYPE.LEFT_HAND:
            case BODY_PART_TYPE.RIGHT_HAND:
            case BODY_PART_TYPE.LEFT_FOOT:
            case BODY_PART_TYPE.RIGHT_FOOT:
            case BODY_PART_TYPE.TAIL:
            case BODY_PART_TYPE.NOSE:
                animName = HomeRoleAnimName.TOUCH_HEAD_START;
                break;
            case BODY_PART_TYPE.BELLY:
                animName = HomeRoleAnimName.TOUCH_BELLY_START;
                break;
        }

        return animName;
    }
    /// <summary>
    /// 功能：触摸动画通用方法
    /// </summary>
    /// <returns></returns>
    private string GetTouchContinueAnimName()
    {
        string animName = string.Empty;
        switch (m_bodyPartType)
        {
            case BODY_PART_TYPE.HEAD:
            case BODY_PART_TYPE.LEFT_HAND:
            case BODY_PART_TYPE.RIGHT_HAND:
            case BODY_PART_TYPE.LEFT_FOOT:
            case BODY_PART_TYPE.RIGHT_FOOT:
            case BODY_PART_TYPE.TAIL:
            case BODY_PART_TYPE.NOSE:
                animName = HomeRoleAnimName.TOUCH_HEAD_CONTINUE;
                break;
            case BODY_PART_TYPE.BELLY:
                animName = HomeRoleAnimName.TOUCH_BELLY_CONTINUE;
                break;
        }

        return animName;
    }
    /// <summary>
    /// 功能：触摸动画通用方法
    /// </summary>
    /// <returns></returns>
    private string GetTouchEndAnimName()
    {
        string animName = string.Empty;
        switch (m_bodyPartType)
        {
            case BODY_PART_TYPE.HEAD:
            case BODY_PART_TYPE.LEFT_HAND:
            case BODY_PART_TYPE.RIGHT_HAND:
            case BODY_PART_TYPE.LEFT_FOOT:
            case BODY_PART_TYPE.RIGHT_FOOT:
            case BODY_PART_TYPE.TAIL:
            case BODY_PART_TYPE.NOSE:
                animName = HomeRoleAnimName.TOUCH_HEAD_END;
                break;
            case BODY_PART_TYPE.BELLY:
                animName = HomeRoleAnimName.TOUCH_BELLY_END;
                break;
        }
        return animName;
    }
    /// <summary>
    /// 功能：当前状态是否在触发引导
    /// </summary>
    /// <returns></returns>
    private bool IsTouchGuideReach()
    {
        // True only while the home guide is active and role value index 0 has reached 3600. Both
        // PlayTouchAnim and PlayTouchCallback use it to end the petting loop.
        return NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home) &&
            RoleControl.RoleData.Values[0] >= 3600;
    }
    private bool IsToilet()
    {
        // Any of the three toilet animations blocks both taps and drags.
        return RoleControl.SpecialAnimName == HomeRoleAnimName.TOILET ||
            RoleControl.SpecialAnimName == HomeRoleAnimName.TOILET2 ||
            RoleControl.SpecialAnimName == HomeRoleAnimName.TOILET3;
    }
}

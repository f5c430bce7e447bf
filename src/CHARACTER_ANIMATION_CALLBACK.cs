/// <summary>
/// 回调常量
/// </summary>
public struct CHARACTER_ANIMATION_CALLBACK
{
    /// <summary>
	/// 动画回调
	/// </summary>
	public const string AnimationCallBack = "AnimationCallBack";
    /// <summary>
    /// 战斗结束
    /// </summary>
    public const string FightFinish  = "FightFinish";

    /// <summary>
    /// 锤子动画结束
    /// </summary>
    public const string HammerFinish = "HammerFinish";

    /// <summary>
    /// 开火动画结束
    /// </summary>
    public const string FireHammer = "FireHammer";
    /// <summary>
    /// 锤子欢呼结束
    /// </summary>
    public const string HammerCheerFinish = "HammerCheerFinish";

    /// <summary>
    /// Each value equals its own member name. Matching is an exact, case-sensitive string
    /// comparison.
    /// </summary>
    public const string ShowEnergyBall = "ShowEnergyBall";
    public const string HideEnergyBall = "HideEnergyBall";

    /// <summary>
    /// Idle01Finish and Idle02Finish pair with the clip names Idle01 and Idle02 below.
    /// </summary>
    public const string Idle01Finish = "Idle01Finish";

    public const string Idle02Finish = "Idle02Finish";
}

/// <summary>
/// 关键字常量
/// </summary>
public struct CHARACTER_ANIMATION_CLIP_NAME
{
    /// <summary>
    /// boss等待动画
    /// </summary>
    public const string Idle02 = "Idle02";
    /// <summary>
    /// Clip names must match the clip strings exactly. A renamed clip will no longer match this
    /// constant.
    /// </summary>
    public const string Idle01 = "Idle01";

    /// <summary>
    /// 欢呼动画
    /// </summary>
    public const string Hammering_Cheer = "Hammering_Cheer";

    /// <summary>
    /// 捶打动画
    /// </summary>
    public const string Hammering = "Hammering";

    /// <summary>
    /// 受击动画
    /// </summary>
    public const string Fight_01 = "Fight_01";
}

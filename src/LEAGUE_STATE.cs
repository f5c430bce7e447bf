/// <summary>
/// NONE is 0 and later states follow in order, so comparisons on state follow the activity
/// lifecycle.
/// </summary>
public enum LEAGUE_STATE
{
    NONE = 0,  // 未开启
    PRE_ACTIVITY, //活动预告
    ACTIVITI_ING,   //活动中
    PRIZE_ING,   //奖励结算中
    ACTIVITY_END,//活动结束
}

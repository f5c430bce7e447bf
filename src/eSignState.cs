/// <summary>  
/// 玩家福利状态
/// </summary>
public enum eSignState
{
    /// <summary>
    /// Implicit values run 0, 1, 2 in this order, so reordering changes stored numbers.
    /// </summary>
    alreadySign,   // 已经签到
    canSign,                  // 可以签到
    notToTimeSign,        // 还未到时间签到                    
}

public enum DAILY_QUEST_TYPE
{
    /// <summary>
    /// Min is 0 and is not a quest. Real quest types run from 1 to 24. Single_ types hold a value
    /// from one run, Addive_ types a running total.
    /// </summary>
    Min = 0,
    /// <summary>
    /// 	类别1一次单局跑步距离超过x米，当前值为单局数值
    /// </summary>
    Single_Run_Distance = 1,
    /// <summary>
    /// 类别2一次性或累计跑步距离超过x米，当前值为累计数值
    /// </summary>
    Addive_Run_Distance = 2,
    /// <summary>
    /// 	类别3一次单局收集x个赛尔豆，当前值为单局数值
    /// </summary>
    Single_Get_Bean = 3,
    /// <summary>
    /// 	类别4一次性或累计的收集赛尔豆数量超过x个，当前值为累计数值
    /// </summary>
    Addive_Get_Bean = 4,
    /// <summary>
    /// 类别5一次单局击杀x个怪物，当前值为单局数值
    /// </summary>
    
    Single_Kill_Monster = 5,
    /// <summary>
   /// 类别6一次性或累计击杀x个怪物，当前值为累计数值
    /// </summary>
    Addive_Kill_Monster = 6,
   /// <summary>
    ///类别7一次单局分数超过x分，当前值为单局数值
   /// </summary>
    Single_Get_Score = 7,
    /// <summary>
    /// 类别8一次性或累计分数超过x分，当前值为累计数值
    /// </summary>
    Addive_Get_Score = 8,
    /// <summary>
    ///类别9一次单局击碎障碍物x个，当前值为单局数值
    /// </summary>
    
    Single_Kick_Obstacle = 9,
    /// <summary>
    ///类别10一次性或累计击碎障碍物x个，当前值为累计数值
    /// </summary>
    Addive_Kick_Obstacle = 10,
    /// <summary>
    ///类别11一次性或累计赛尔号升级超过x级，当前值为累计数值
    /// </summary>
    
    Addive_Level_Up_Elf = 11,
    /// <summary>
    /// 商店一次性或累计购买消费x次，当前值为累计数值
    /// </summary>
    Addive_Consume_In_Shop = 12,
    /// <summary>
    /// 钻石一次性或累计充值x钻石，当前值为累计数值
    /// </summary>
    Addive_Charge_Diamond = 13,
    /// <summary>
    /// 复活一次性或累计复活超过x次，当前值为累计数值
    /// </summary>
    Addive_Revive = 14,
    /// <summary>
    /// 一次性或累计跑步时间超过x秒，当前值为累计数值
    /// </summary>
    Addive_Run_Time = 15,
    /// <summary>
    /// 一次性或累计获得道具超过x次，当前值为累计数值
    /// </summary>

    Addive_Get_Prop = 16,
    
    /// <summary>
    ///一次性或累计击碎障碍物x个，当前值为累计数值
    /// </summary>
    
    Addive_Break_Glass = 17,
    /// <summary>
    /// 一次性或累计跳跃弹簧超过x次，当前值为累计数值
    /// </summary>
    
    Addive_Step_On_Spring = 18,
    /// <summary>
    /// 签到送年会票(累计)
    /// </summary>
    Single_Login = 19,
    /// <summary>
    /// 喂食时间(累计)
    /// </summary>
    Addive_Feed_Time = 20,
    /// <summary>
    /// 状态值之和(累计)
    /// </summary>
    Addive_State_Value = 21,
    /// <summary>
    /// 整个家园的等级(累积)
    /// </summary>
    Addive_Home_Level = 22,
    /// <summary>
    /// 拥有最多的家园时装数量(累计)
    /// </summary>
    Addive_FashionableDress_Number = 23,
    /// <summary>
    /// 累计提升精灵等级超过X次(累计)
    /// </summary>
    Addive_Level_Up_pet = 24,
}

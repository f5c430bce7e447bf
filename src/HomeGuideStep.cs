using UnityEngine;

/// <summary>
/// 新手引导具体步骤枚举
/// </summary>
public enum HomeGuideStep
{
    EatFood = 40007,                 // 吃饭
    GotoBathroom = 40008,            // 去厕所
    GotoLivingroom = 40009,          // 去客厅
    TouchRole = 40010,               // 点击角色
    GotoBedroom = 40011,             // 去卧室
    TurnOffLight = 40012,            // 关灯
    CloseLevelUI = 40013,            // 关闭关卡UI
    ReturnToGarden = 40014,          // 回庭院
}

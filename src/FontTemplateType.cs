/// <summary>
/// 模板类型  用户配置了样式与特效的样式类型
/// 会用作模板类型使用
/// 当然少数一次性的也可以在BitmapFont中配置特效与样式信息
/// </summary>
public enum FontTemplateType
{
    /// <summary>
    /// 01.充值界面价格 数字1
    /// </summary>
    Template1,
    /// <summary>
    /// 02.VIP 等级 数字2
    /// </summary>
    Template2,
    /// <summary>
    /// 03.副本场景-主关卡-副本选择-主关卡星星数数字3
    /// </summary>
    Template3,
    /// <summary>
    /// 04.副本场景-主关卡-副本选择-次关卡星星数 数字4
    /// </summary>
    Template4,
    /// <summary>
    /// 05.农场-任务-等级(LV)数字5
    /// </summary>
    Template5,
    /// <summary>
    /// 06.神殿-神像-等级(LV)数字6
    /// </summary>
    Template6,
    /// <summary>
    /// 07.任务-限时任务-数字7
    /// </summary>
    Template7,
    /// <summary>
    /// 08.简易教学-数字8
    /// </summary>
    Template8,
    /// <summary>
    /// 09.活动界面数字9
    /// </summary>
    Template9,
    /// <summary>
    /// 10.大标题10
    /// </summary>
    Template10,
    /// <summary>
    /// 11.强化界面素材数值11
    /// </summary>
    Template11,
    /// <summary>
    /// 12.抽奖数字12
    /// </summary>
    Template12,
    /// <summary>
    /// 13.远征界面数字13
    /// </summary>
    Template13,
    /// <summary>
    /// 14.角斗士界面数字14
    /// </summary>
    Template14,
    /// <summary>
    /// 15.大奖赛界面数字15
    /// </summary>
    Template15,
    /// <summary>
    /// 16.冒险-心-数值16
    /// </summary>
    Template16,
    /// <summary>
    /// 17.冒险-行动-数值17
    /// </summary>
    Template17,
    /// <summary>
    /// 18.：冒险-勇士装备模板-18
    /// </summary>
    Template18,
    /// <summary>
    /// 19.冒险-勇士装备模板-19
    /// </summary>
    Template19,
    /// <summary>
    /// 20.冒险-武学-20
    /// </summary>
    Template20,
    /// <summary>
    /// 21.冒险-套装-21
    /// </summary>
    Template21,
    /// <summary>
    /// 22.寻宝-计数-22
    /// </summary>
    Template22,
    /// <summary>
    /// 23.寻宝-新底数字-23
    /// </summary>
    Template23,
    /// <summary>
    /// 24）界面名称：考古-铲子模板数字, 用ryujin
    /// </summary>
    Template24,
    /// <summary>
    /// 25）界面名称：土地税界面-模板25-gewen
    /// </summary>
    Template25,
    /// <summary>
    /// 26）界面名称：首页排行榜,用gewen的
    /// </summary>
    Template26,
    /// <summary>
    /// 27.样式名称：新天赋点 数值模板
    /// </summary>
    Template27,
    /// <summary>
    /// 28.样式名称：每日转运- 次数模板
    /// </summary>
    Template28,
    /// <summary>
    /// 29.样式名称：个人所得税-基础值模板
    /// </summary>
    Template29,
    /// <summary>
    /// 30）样式名称：宝石- 数值模板
    /// </summary>
    Template30,
    /// <summary>
    /// 31）界面名称：考古-铲子模板 数值，用gewen的
    /// </summary>
    Template31,

    /// <summary>
    /// （31）样式名称：界面名称：挑战赛- 数值模板 
    /// </summary>
    Template32,

    /// <summary>
    /// （32）样式名称：排行界面- 数值模板
    /// </summary>
    Template33,
    /// <summary>
    /// （33）样式名称：新考古- 数值模板
    /// </summary>
    Template34,
    /// <summary>
    /// （34）样式名称：新考古- 数值模板
    /// </summary>
    Template35,


    /// <summary>
    /// （35）样式名称：对战模式- 比分数值模板
    /// </summary>
    Template36,

    /// <summary>
    /// （36）样式名称：下北泽- 数值模板
    /// </summary>
    Template37,


    /// <summary>
    /// （37）样式名称：下北泽- 数值模板
    /// </summary>
    Template38,

    /// <summary>
    /// （38）样式名称：下北泽- 时间模板
    /// </summary>
    Template39,

    /// <summary>
    /// （38）样式名称：装备强化- 次数模板
    /// </summary>
    Template40,


    /// <summary>
    /// （39）样式名称：装备强化- 百分数模板
    /// </summary>
    Template41,


    /// <summary>
    ///  （39）样式名称：装备强化- 万象模板
    /// </summary>
    Template42,


    /// <summary>
    /// （41）样式名称：祭坛- 万象模板
    /// </summary>
    Template43,

    /// <summary>
    /// （42）样式名称：强塔 模板
    /// </summary>
    Template44,


    /// <summary>
    /// （43）样式名称：神殿转运 模板
    /// </summary>
    Template45,


    /// <summary>
    /// （44）：每日任务界面-任务类型模板
    /// </summary>
    Template46,

    /// <summary>
    /// （45）样式名称：新每日任务- 任务类型模板
    /// </summary>
    Template47,


    /// <summary>
    /// （46）：样式名称：以伤换伤-01级模板
    /// </summary>
    Template48,

    /// <summary>
    /// （47）样式名称：以伤换伤-02级模板
    /// </summary>
    Template49,

    /// <summary>
    /// （48）样式名称：以伤换伤-03级模板
    /// </summary>
    Template50,

    /// <summary>
    /// （49）：样式名称：染色技能-技能级
    /// </summary>
    Template51,

    /// <summary>
    /// （50）样式名称：天气系统-级模板
    /// </summary>
    Template52,


    /// <summary>
    /// （51）样式名称：头像面像-LV模板
    /// </summary>
    Template53,

    /// <summary>
    /// （51）样式名称：头像面像-LV模板-HO
    /// </summary>
    Template54,

    /// <summary>
    /// （52）样式名称：头像面像-LV模板-HO
    /// </summary>
    Template55,







    /// <summary>
    /// Template1 is 0, so TemplateN has the value N minus 1. For example, Template56 is 55.
    /// </summary>
    Template56,
    Template57,
    Template58,
    Template59,
    Template60,
    Template61,
    Template62,
    Template63,
    Template64,
    Template65,
    Template66,
    Template67,
    Template68,
    Template69,
    Template70,
    Template71,
    Template72,
    Template73,
    Template74,
    Template75,
    Template76,
    Template77,



    /// <summary>
    /// EDITOR follows Template77, which is 76, so EDITOR is 77. A template added before it shifts
    /// EDITOR's value.
    /// </summary>
    EDITOR,
}

using System;
using UnityEngine;

/// <summary>
/// 游戏通用枚举，可应用于游戏GUI的各种界面
/// 展示要求：英文一律大写
/// </summary>
public static class GameEnum
{
    /// <summary>
    /// 礼品包图标展示位置枚举
    /// </summary>
    public enum GiftMainPagePos
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 位置1
        /// </summary>
        Pos1 = 1,
        /// <summary>
        /// 位置2
        /// </summary>
        Pos2 = 2,
        /// <summary>
        /// 位置3
        /// </summary>
        Pos3 = 3,
        /// <summary>
        /// 位置4
        /// </summary>
        Pos4 = 4,
        /// <summary>
        /// 位置5
        /// </summary>
        Pos5 = 5,
        /// <summary>
        /// 位置6
        /// </summary>
        Pos6 = 6,
        /// <summary>
        /// 位置7
        /// </summary>
        Pos7 = 7,
        /// <summary>
        /// 位置8
        /// </summary>
        Pos8 = 8,
        /// <summary>
        /// 位置9
        /// </summary>
        Pos9 = 9,
        /// <summary>
        /// 位置11
        /// </summary>
        Pos11 = 11,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 12,
    }
    /// <summary>
    /// 广告类型
    /// </summary>
    public enum GiftAdvertisingMapType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 钻石
        /// </summary>
        Diamond = 1,
        /// <summary>
        /// 金币
        /// </summary>
        Gold = 2,
        /// <summary>
        /// 角色
        /// </summary>
        Role = 3,
        /// <summary>
        /// 皮肤
        /// </summary>
        Suit = 4,
        /// <summary>
        /// 宠物
        /// </summary>
        Pet = 5,

        /// <summary>
        /// RoleCombo is 6 here but 18 in GiftTitleSpriteType. Members with the same name across
        /// these enums have different values.
        /// </summary>
        RoleCombo = 6,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 7,
    }
    /// <summary>
    /// 广告按钮类型
    /// </summary>
    public enum GiftBtnType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 购买
        /// </summary>
        Buy = 1,
        /// <summary>
        /// xx元购买
        /// </summary>
        XXYuan = 2,
        /// <summary>
        /// 领取
        /// </summary>
        Get = 3,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 4,
    }
    /// <summary>
    /// 广告标志类型
    /// </summary>
    public enum GiftMarkType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 折扣
        /// </summary>
        Discount = 1,
        /// <summary>
        /// 优惠
        /// </summary>
        Favorable = 2,
        /// <summary>
        /// 新品
        /// </summary>
        New = 3,
        /// <summary>
        /// 热卖
        /// </summary>
        Hot = 4,
        /// <summary>
        /// 一折
        /// </summary>
        Yizhe = 5,
        /// <summary>
        /// 二折
        /// </summary>
        Erzhe = 6,
        /// <summary>
        /// 三折
        /// </summary>
        Sanzhe = 7,
        /// <summary>
        /// 四折
        /// </summary>
        Sizhe = 8,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 9,
    }
    /// <summary>
    /// 特权类型
    /// </summary>
    public enum PrivilegeIDType
    {   
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 物品
        /// </summary>
        Goods = 1,
        /// <summary>
        /// 礼券
        /// </summary>
        Gift = 2,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 3,
    }
    /// <summary>
    /// 弹窗类型
    /// </summary>
    public enum GiftPopPos
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 主界面
        /// </summary>
        MainPage =1,
        /// <summary>
        /// 游戏结算界面
        /// </summary>
        GameResult =2,
        /// <summary>
        /// 商店界面
        /// </summary>
        Shop = 3,
        /// <summary>
        /// 复活界面
        /// </summary>
        Revivie =4,
        /// <summary>
        /// 家园界面
        /// </summary>
        HomePage = 5,
        /// <summary>
        /// 时装界面
        /// </summary>
        FashionGift = 6,
        /// <summary>
        /// 家具界面
        /// </summary>
        FurniturePage = 7,
        /// <summary>
        /// 金币不足界面
        /// </summary>
        NotGlodPage = 8,
        /// <summary>
        /// 点击孢子（Garfield）
        /// </summary>
        ClickGarfield = 9,
        /// <summary>
        /// 点击开始游戏时
        /// </summary>
        ClickStartGame = 10,
        /// <summary>
        /// 退出界面
        /// </summary>
        ExitPage = 11,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 12,
    }
    /// <summary>
    /// 弹窗选择规则
    /// </summary>
    public enum GiftPopRule
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 关闭
        /// </summary>
        Close = 1,
        /// <summary>
        /// 权重最大的显示1个
        /// </summary>
        HighestWeight = 2,
        /// <summary>
        /// 每次都显示所有图标，点击关闭时轮播功能
        /// </summary>
        Loop = 3,
        /// <summary>
        /// 点击弹窗时随机弹出下一个弹窗
        /// </summary>
        Random = 4,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 5,
    }
    /// <summary>
    /// 礼品包标题
    /// </summary>
    public enum GiftTitleSpriteType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 角色
        /// </summary>
        Role = 1,
        /// <summary>
        /// 套装
        /// </summary>
        Suit = 2,
        /// <summary>
        /// 钻石
        /// </summary>
        Diamond = 3,
        /// <summary>
        /// 金币
        /// </summary>
        Gold = 4,
        /// <summary>
        /// 复活
        /// </summary>
        Revive = 5,
        /// <summary>
        /// 金币翻倍
        /// </summary>
        DoubleGold = 6,
        /// <summary>
        /// 特惠1折
        /// </summary>
        Owes = 7,
        /// <summary>
        /// 特惠
        /// </summary>
        TeHui = 8,
        /// <summary>
        /// 超值
        /// </summary>
        ChaoZhi = 9,
        /// <summary>
        /// 家园大礼
        /// </summary>
        HomeGift = 10,
        /// <summary>
        /// 全部角色
        /// </summary>
        AllRole = 11,
        /// <summary>
        /// 爱玩礼包
        /// </summary>
        Enjoyable = 12,
        /// <summary>
        /// 家园大礼
        /// </summary>
        HomeGift2 = 13,
        /// <summary>
        /// VIP礼包
        /// </summary>
        VIP = 14,
        /// <summary>
        /// 退出礼包
        /// </summary>
        Exit = 15,
        /// <summary>
        /// 至尊礼包
        /// </summary>
        Supremacy = 16,
        /// <summary>
        /// 宠物
        /// </summary>
        Pet = 17,
        /// <summary>
        /// 组合
        /// </summary>
        RoleCombo = 18,
        /// <summary>
        /// 猫猫武道会
        /// </summary>
        EnjoyThemeExercise = 19,
        /// <summary>
        /// 荣耀之翼
        /// </summary>
        EnjoyThemePirate = 20,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 21,
    }
    /// <summary>
    /// 运营数据上传枚举类型
    /// </summary>
    public enum PrivilegeUploadType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 购买
        /// </summary>
        Buy = 1,
        /// <summary>
        /// 领取
        /// </summary>
        Get = 2,
        /// <summary>
        /// 值最大值
        /// </summary>
        Max = 3

    }
    /// <summary>
    /// 特权类型
    /// </summary>
    public enum PrivilegeType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 金币+15%
        /// </summary>
        Gold = 1,
        /// <summary>
        /// 钻石+15%
        /// </summary>
        Diamond = 2,
        /// <summary>
        /// 跑酷金币翻倍
        /// </summary>
        ResultDoubleGold = 3,
        /// <summary>
        /// 每局第一次复活免费
        /// </summary>
        FreeRevive = 4,
        /// <summary>
        /// 最大值
        /// </summary>
        Max = 5,

    }
}

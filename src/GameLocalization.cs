/// <summary>
/// 客户端本地化字符串配置
/// </summary>
public static class GameLocalization
{

    #region 通用

    /// <summary>
    /// 通用:提示
    /// </summary>
    public const string TipsTitle = "提示";
    /// <summary>
    /// 通用:请连接网络
    /// </summary>
    public const string NoNetTips = "请连接网络！";
    /// <summary>
    /// 通用:钻石
    /// </summary>
    public const string Diamond = "钻石";
    /// <summary>
    /// 通用:金币
    /// </summary>
    public const string Gold = "金币";
    /// <summary>
    /// 通用:不足
    /// </summary>
    public const string NotEnough = "{0}不足！";
    /// <summary>
    /// 通用:输入不能为空
    /// </summary>
    public const string InputCannotBeNull = "输入不能为空！";
    #endregion 通用

    #region 复活界面

    /// <summary>
    /// 复活界面:立即复活
    /// </summary>
    public const string ReviveImmediatelyTitle = "立即复活";
    /// <summary>
    /// 复活界面:原地复活
    /// </summary>
    public const string ReviveInplaceTitle = "原地复活";
    /// <summary>
    /// 复活界面:复活特权
    /// </summary>
    public const string RevivePrivilegeTips = "重生特权：关卡首次复活免费！";
    /// <summary>
    /// 复活界面:免费复活
    /// </summary>
    public const string ReviveFreeTips = "本次免费复活！";
    /// <summary>
    /// 复活界面:当前拥有X钻石
    /// </summary>
    public const string RevivePossessGem = "当前拥有{0}钻石";
    #endregion 复活界面

    #region 商城界面
    /// <summary>
    /// 商城界面:购买
    /// </summary>
    public const string GiftBtnTypeBuyDesc = "购买";
    /// <summary>
    /// 商城界面:XX元购买
    /// </summary>
    public const string GiftBtnTypeXXYuanDesc = "{0}元购买";
    /// <summary>
    /// 商城界面:领取
    /// </summary>
    public const string GiftBtnTypeGetDesc = "领取";
    /// <summary>
    /// 商城界面:充值将获得以下1件物品
    /// </summary>
    public const string GiftRwdItemTitle = "充值将获得以下{0}件物品";
    #endregion 商城界面

    #region 特权相关

    /// <summary>
    /// 特权相关:恭喜获得特权
    /// </summary>
    public const string GainPrivilegeTitle = "恭喜获得特权";
    /// <summary>
    /// 特权相关:重生特权
    /// </summary>
    public const string GainRevivePrivilegeTips = "每局第一次复活免费！";
    /// <summary>
    /// 特权相关:金币翻倍
    /// </summary>
    public const string GainDoubleGoldPrivilegeTips = "跑酷金币翻倍！";
    /// <summary>
    /// 特权相关:剩余天数天
    /// </summary>
    public const string PrivilegeLeftTimeTips = "每天可领取{0}{1}，剩余{2}天";
    #endregion 特权相关

    #region 杂项

    /// <summary>
    /// 杂项:兑换码功能暂未开放
    /// </summary>
    public const string CDKeyTips = "功能暂未开放！";

    /// <summary>
    /// 杂项:购买功能未开放
    /// </summary>
    public const string PurchaseNotOpenTips = "购买功能暂未开放！";

    #endregion 杂项
}

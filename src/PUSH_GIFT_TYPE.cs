public enum PUSH_GIFT_TYPE
{
    /// <summary>
    /// MIN and MAX bound the range; real types lie strictly between them.
    /// </summary>
    MIN, // 开始

    SHOW_CONFIRM_DIALOG,  // 购买弹框类
    REVIVE_PUSH_CHARACTER,  // 复活界面
    GAME_RESULT_PUSH_GIFT,  // OP界面
    MAIN_PAGE_PUSH_GIFT,  // 主页弹出
    THIRD_PAYMENT_CONFIG,  // 第三方支付

    SOCIAL_SDK,  // 社交分享界面

    OPEN_RANK,  // 排行榜

    /// <summary>
    /// Value 1 buys directly and 2 goes through a second confirmation page.
    /// </summary>
    BUTTON_MODE,  // 购买模式改变（1直接购买 2 二级确认界面购买）

    WECHAT_INVITE,  // 微信邀请

    SHOW_PRICE_IN_PACKAGE,  // 【商店】礼包里显示
    SHOW_DISCOUNT_MIUSI_PACKAGE,  // 【商店】折扣秒杀界面
    SHOW_OLD_REVIVE_UI,  // 复活水晶直接复活
    SHOW_GUIDE_BOX,  // 新手引导：赛前新手卡
    TURN_CARD_WEIGHT,

    REVIVE_PET_PUSH_GIFT,
    REVIVE_NORMAL_PUSH_GIFT,
    SHOW_PRICE_IN_PANEL,
    SHOW_TURN_TABLE,
    TURN_CONFIG,//功能开关控制

    /// <summary>
    /// Keep MAX last so it stays the upper bound.
    /// </summary>
    MAX,
}

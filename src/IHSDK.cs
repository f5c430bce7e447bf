using System;

/// <summary>
/// Interface HSDK
/// </summary>
public interface IHSDK
{
    ///<summary>
    /// 初始化SDK
    ///</summary>
    void Init();

    ///<summary>
    /// 初始化广告
    ///</summary>
    void InitAdvertisement();

    /// <summary>
    /// Reports whether the native side has finished initialising; callers can check it before using
    /// other services.
    /// </summary>
    bool IsNativeInited();
    void InitBuglySDK();

    ///<summary>
    /// 获取本地版本信息
    ///</summary>
    string GetVersion();

    ///<summary>
    /// 登录SDK
    ///</summary>
    void Login(BFCallback callback);

    ///<summary>
    /// 获取游戏声音开关设置
    ///</summary>
    int GetSoundStatus();


    /// <summary>
    /// 游戏暂停
    /// </summary>
    void OnGamePause();

    ///<summary>
    /// 显示退出对话框
    ///</summary>
    void ShowExit(BFCallback callback);

    ///<summary>
    /// 获取渠道ID
    ///</summary>
    string GetChannelId();

    ///<summary>
    /// 拨打电话
    ///</summary>
    void CallPhone(string phoneNumber);

    ///<summary>
    /// 是否为繁体中文
    ///</summary>
    bool IsTraditionalChinese();

    ///<summary>
    /// 是否安装了微信
    ///</summary>
    bool IsWXAppInstalled();

    ///<summary>
    /// 分享到 QQ 平台
    ///</summary>
    void ShareQQ(BFCallback callback, string title, string content, byte[] img, bool isShareToTimeline);
    /// <summary>
    /// Overload that also carries a link url; the shorter overload shares without one.
    /// </summary>
    void ShareQQ(BFCallback callback, string title, string content, byte[] img, bool isShareToTimeline, string url);
    void QQInvite(BFCallback callback, string type);

    ///<summary>
    /// 分享链接到微信
    ///</summary>
    void ShareWeChat(BFCallback callback, string title, string content, string desc, byte[] img, bool isShareToTimeline);
    void ShareWeChat(BFCallback callback, string title, string content, string desc, byte[] img, bool isShareToTimeline, string url);
    /// <summary>
    /// Overload with only a callback; the content to share is not passed from the game side.
    /// </summary>
    void ShareWeChat(BFCallback callback);
    void WeChatInvite(BFCallback callback, string type);

    ///<summary>
    /// 获取微信用户信息
    ///</summary>
    void GetWeChatUserInfo(BFCallback callback);

    ///<summary>
    /// 获取运营商类型
    ///</summary>
    int GetSimCardOperator();

    ///<summary>
    /// 支付
    ///</summary>
    void Pay(BFCallback callback, String id);

    /// <summary>
    /// Channel payment takes a payType, which matches the numeric values of SDKPayType such as 31
    /// or 79.
    /// </summary>
    void ChannelPay(BFCallback callback, String id, int payType);

    //支付豆
    void LedouPay(BFCallback callback, String id, int methodId, float discount);

    /// <summary>
    /// Results of the redeem view, subscription query and purchase check all come back through the
    /// callback, not a return value.
    /// </summary>
    void ShowRedeemView(BFCallback callback);

    void QuerySubscription(BFCallback callback);
    void CheckPurchasedItems(BFCallback callback);

    ///<summary>
    /// 生成2维码
    ///</summary>
    byte[] CreateQRCode(string content, int width, int height);

    ///<summary>
    /// 扫描2维码
    ///</summary>
    void ScanQRCode(BFCallback callback);

    ///<summary>
    /// 查找附近的人
    ///</summary>
    void SearchNearby(BFCallback callback, int radius, bool isNearToFar, int pageIndex, int pageSize);

    ///<summary>
    /// DLOG_通用通讯协议 查看接口文档 3.2.19.xlsx
    ///</summary>
    void DlogMoneyFlow(int level, int iMoneyType, int iMoney, int afterMoney, int addOrReduce, int reason, int subReason, string extStr1);
    /// <summary>
    /// Analytics flow calls take plain ints, so enum values must be cast; extStr1 carries any extra
    /// text.
    /// </summary>
    void DlogItemMoneyFlow(int iGoodsType, int iGoodsId, int count, int iMoney, int level, int moneyType, string extStr1);
    void DlogItemFlow(int iGoodsType, int iGoodsId, int afterCount, int count, int reason, int subReason, int isAdd, string extStr1);
    void DlogSnsFlow(int recNum, int count, int sNSType, int sNSSubType, string extStr1);
    void DlogRoundFlow(int battleID, int battleType, int roundScore, int roundTime, int result, int rank, int gold, string extStr1);
    void DlogCustomEventFlow(string eventId, string eventParam, string eventParamValue, string extStr1);
    void DlogLoadingCompleted(int loadingTime);

    ///<summary>
    /// 启动bbs论坛
    ///</summary>
    void BBS_StartBbsSdkMain();
    /// <summary>
    /// The BBS calls drive a native forum component; the notice count arrives asynchronously
    /// through the callback.
    /// </summary>
    void BBS_GetBbsNoticeCount(BFCallback callback);
    void BBS_ShowGameStageComment(int gameStage);
    void BBS_EnterBbsNotice(string noticeID);
    void BBS_ShowEntrance();
    void BBS_SetEntranceShowFlag(bool flag);
    void BBS_Clear();

    ///<summary>
    /// 是否缓存
    ///</summary>
    bool IsVedioCached(string blockId);

    ///<summary>
    /// 显示视频广告
    ///</summary>
    void ShowVideo(BFCallback callback, string blockId);

    ///<summary>
    /// 显示插屏广告
    ///</summary>
    void ShowInterstitialAd(string blockId);

    ///<summary>
    /// 直播出去
    ///</summary>
    bool IsSupportLive();
    /// <summary>
    /// Broadcast start and stop report through callbacks, while pause state is polled with
    /// IsBroadcastPaused and IsBroadcasting.
    /// </summary>
    void StartBroadcasting(BFCallback callback);
    void PauseBroadcast();
    void ResumeBroadcast();
    bool IsBroadcastPaused();
    bool IsBroadcasting();
    void StopBroadcastWithHandler(BFCallback callback);

    void CopyToClipboard(string content);
    /// <summary>
    /// delay is passed straight to the native side; isRepeatDay asks for a daily repeat.
    /// </summary>
    void SetNotification(int delay, string title, string message, string sound, bool isRepeatDay);
    void RemoveAllActiveNotification();
    /// <summary>
    /// 手机评价接口
    /// </summary>
    void ShowReview();

}

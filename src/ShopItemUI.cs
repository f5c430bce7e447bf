/*
 * Drives one shop row. OpenMe stores the shop config, payment id and discount, works out the
 * reward id and privilege type from the product info, and sets up the recharge rebate state;
 * UpdateUI then fills in the icon, name, description, price, countdown and bundle contents. Update
 * runs every frame and refreshes the rebate and limited-time countdowns from state that OpenMe and
 * UpdateTime set. The buy button takes one of three routes: a free item plays a video ad, a bought
 * daily privilege claims today's reward through PrivilegeNetworkMgr, and anything else asks for
 * confirmation before calling ShopPurchaseUtil.PurchaseShopItem. CloseMe clears the stored data,
 * so OpenMe must run again before the row is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static GameEnum;
using UnityEngine;

public class ShopItemUI : MonoBehaviour
{
    public const int GOODSITEM_HEIGHT = 160;
    public const int GIFTBOXITEM_HEIGHT = 295;

    [SerializeField]
    private UISprite mBackground;
    public UISprite mSaleState;
    public UISprite mItemIcon;
    public GameObject mBuyLabel;
    public GameObject mGetLabel;    
    public UISprite mCostIcon;
    public UILabel mCostValue;
    public UILabel mCostLabel;
    public GameObject mBuyBtn;
    public GameObject mBoughtL;
    public GameObject mGotL;
    public GameObject mViewDone;
    public UILabel mNameLabel;
    public UILabel[] mExplaneLabel;
    public GameObject mGiftMoreObj;
    public GameObject mTimeObj;
    [SerializeField]
    UILabel mLimitTimeTips;
    
    public GameObject[] mRewardObj;

    /// <summary>
    /// Set by OpenMe and nulled by CloseMe. Every UI method reads it, so they may only run between
    /// those two calls.
    /// </summary>
    ConfigShop mShopItemData;
    /// <summary>
    /// Filled only when CodeIndex is positive. When it is null, the price text and IsViewItem use
    /// the shop config's own cost fields, and GetItemType returns None.
    /// </summary>
    ConfigProductInfo mShopItemProductInfo;

    /// <summary>
    /// Reward table key for this item. It is the product's RewardID when CodeIndex is positive,
    /// otherwise the absolute value of CodeIndex, so -305 gives 305.
    /// </summary>
    public int mRewardId = 0;

    [SerializeField]
    private UIGrid mGrid;
    [SerializeField]
    private GameObject mRechargeRebateItem;
    [SerializeField]
    private UILabel mRechargeRebateRestTime;
    [SerializeField]
    private UILabel mRechargeRebateCanGetValue;
    /// <summary>
    /// True while Update should keep polling the rebate manager. It is set when a rebate is running
    /// or has yet to start, and cleared once the remaining time reaches zero.
    /// </summary>
    private bool m_bRechargeRebating = false;

    int m_iPaymentId;
    int m_iDiscount;
    /// <summary>
    /// Set from GetItemType in OpenMe. It decides which GameData purchase flags, claim dates and
    /// deadlines the privilege checks read.
    /// </summary>
    PrivilegeType pType;

    public GameObject _viewLabelObject;
    /// <summary>
    /// Server timestamp at which the discount package ends. 0 means there is no limited-time offer,
    /// and Update then stops rewriting the countdown.
    /// </summary>
    private uint m_iPackageEndTime = 0;
    public void Start()
    {
        // Registered once per component here, so opening the same row again with OpenMe adds no
        // extra click handlers.
        UIEventListener.Get(mBuyBtn).onClick += OnClickBuyBtn;
    }
    public void OpenMe(ConfigShop shopItemData, int paymentId, int discount)
    {
        gameObject.SetActive(true);
        mShopItemData = shopItemData;
        m_iPaymentId = paymentId;
        m_iDiscount = discount;
        mViewDone.SetActive(false);

        // A positive CodeIndex points at a product info row; zero or a negative value holds the
        // reward id directly.
        int codeIndex = mShopItemData.CodeIndex;
        if (codeIndex > 0)
        {
            mShopItemProductInfo = ConfigProductInfo.GetByKey(codeIndex);
            if (mShopItemProductInfo != null)
            {
                mRewardId = mShopItemProductInfo.RewardID;
                pType = GetItemType();
                // times is the rebate amount for this billing point; any non-zero value shows the
                // rebate badge.
                uint times = RechargeRebateMgr.Instance.GetRewardNumByCostId(mShopItemProductInfo.CostID);
                int restTime2Start = RechargeRebateMgr.Instance.GetRestTime2Start(mShopItemProductInfo.CostID);
                NGUITools.SetActive(mRechargeRebateItem.gameObject, times != 0);
                if (times > 0)
                {
                    Dictionary<int, int> itemListDict = PlayerItemManager.GetItemsListByPrizeId(this.mRewardId);
                    // The rebate total is only computed when the reward holds exactly one item
                    // kind. With one entry of 100 and times 20, the label shows 120; any other
                    // count hides the badge and logs a config error.
                    if (itemListDict.Count == 1)
                    {
                        m_bRechargeRebating = true;
                        mRechargeRebateCanGetValue.text = string.Empty + (itemListDict.First().Value + times);
                    }
                    else
                    {
                        m_bRechargeRebating = false;
                        NGUITools.SetActive(mRechargeRebateItem.gameObject, false);
                        GlobalConfig.MyDebugLog("充值返利活动配置的计费点应该是金币或者钻石的计费点!!", Log_Type.Error);
                    }
                }
                else if (restTime2Start > 0)
                {
                    m_bRechargeRebating = true;
                }
                else
                {
                    m_bRechargeRebating = false;
                }
                // Only payment id 100001 sends this tracking event, with a fixed scene id of 118,
                // a count of 1, and the product's cost id and price.
                if (paymentId == ThirdPaymentMgr.DEFAULT_PAYMENT_ID)
                {
                    int sceneId = 118;
                    DsTrack.MyCustomEventFlow(sceneId.ToString(), 1.ToString(),
                        mShopItemProductInfo.CostID.ToString(), mShopItemProductInfo.CostPrice.ToString());
                }
            }
        }
        else
        {
            mRewardId = Mathf.Abs(codeIndex);
            mShopItemProductInfo = null;
            pType = PrivilegeType.None;
            m_bRechargeRebating = false;
        }

        // Runs after mRewardId and pType are set, because the description, the price and the
        // button state depend on them.
        UpdateUI();
    }

    void Update()
    {
        // Reads the remaining rebate time every frame. The badge is hidden while the rebate has
        // not started and again once it ends, but the flag is cleared only on ending, so a rebate
        // that has not started keeps being checked.
        if (m_bRechargeRebating)
        {
            int timenow = RechargeRebateMgr.Instance.GetRestTimeByCostId(mShopItemProductInfo.CostID);
            int restTime2Start = RechargeRebateMgr.Instance.GetRestTime2Start(mShopItemProductInfo.CostID);

            if (restTime2Start > 0)
            {
                NGUITools.SetActive(mRechargeRebateItem, false);
            }
            else if (timenow <= 0)
            {
                m_bRechargeRebating = false;
                NGUITools.SetActive(mRechargeRebateItem, false);
            }
            else
            {
                if (!mRechargeRebateItem.activeSelf)
                {
                    uint times = RechargeRebateMgr.Instance.GetRewardNumByCostId(mShopItemProductInfo.CostID);
                    Dictionary<int, int> itemListDict = PlayerItemManager.GetItemsListByPrizeId(this.mRewardId);
                    if (times > 0 && itemListDict.Count == 1)
                    {
                        mRechargeRebateCanGetValue.text = string.Empty + (itemListDict.First().Value + times);
                        NGUITools.SetActive(mRechargeRebateItem, true);
                    }
                    else if (itemListDict.Count != 1)
                    {
                        m_bRechargeRebating = false;
                    }
                }
                mRechargeRebateRestTime.text = Utils.SecondToTimeStr(timenow,true, true);
            }
        }

        // Recomputes the limited-time text from the server clock every frame, so no separate timer
        // is needed.
        if(m_iPackageEndTime != 0)
        {
            mLimitTimeTips.text = "限时："+ Utils.SecondToTimeStr((int)(m_iPackageEndTime - ServerTime.Instance.CurrentTimeStamp), true, true);
        }
    }

    public void CloseMe()
    {
        // Only the data OpenMe set is cleared; the click handler added in Start stays registered
        // for the next open.
        mShopItemData = null;
        mShopItemProductInfo = null;
        mRewardId = 0;
        gameObject.SetActive(false);
    }

    void UpdateUI()
    {
        mItemIcon.spriteName = mShopItemData.LocalIcon;
        mNameLabel.text = ConfigUtil.getShopItemName(mShopItemData.GoodsId);
        Vector3 pos = mNameLabel.transform.localPosition;
        mNameLabel.transform.localPosition = pos;

        // A bought privilege that is still before its deadline turns the buy label into a claim
        // label. The description then shows the daily amount, the currency and the days left, and
        // the main page's shop red dot is refreshed.
        if (IsBoughtPrivilegeItem() && !IsReachDeadline())
        {
            mBuyLabel.SetActive(false);
            mGetLabel.SetActive(true);
            if (mGetLabel.activeSelf)
            {
                UIMgr.Instance.MainPage.SetShopRedPoint();
            }
            mExplaneLabel[0].text = string.Format("每天可领取{0}{1}，剩余{2}天", GetRwdCnt(), GetRwdTypeHint(), GetPrivilegeTime());
        }
        else
        {
            mBuyLabel.SetActive(true);
            mGetLabel.SetActive(false);
            if (mShopItemData.GoodsDescribe != null)
            {
                // The description is stored with '#' separators, and joining the pieces with
                // nothing between them drops the separators, so 'A#B' shows as 'AB'.
                string[] itemDesc = mShopItemData.GoodsDescribe.Split('#');
                string strItemDesc = string.Empty;
                for (int i = 0; i < itemDesc.Length; i++)
                {
                    strItemDesc += itemDesc[i];
                }
                mExplaneLabel[0].text = strItemDesc;
                mExplaneLabel[0].MarkAsChanged();
            }
        }
        
        // Runs after the labels are set, because a free-video item at its daily cap overwrites the
        // description here.
        PrivilegeBtnStateHandle();

        if (IsViewItem())
        {
            mCostValue.text = "观看";
        }
        else
        {
            // Without product info, the price is the shop config's CostValue in gold, or in
            // diamonds when CostID is 12001. With product info it is CostPrice in yuan. A buy
            // suffix follows in both cases.
            mCostValue.text = (mShopItemProductInfo == null ? (mShopItemData.CostValue.ToString() + (mShopItemData.CostID != 12001 ? "金币" : "钻石"))
            : (mShopItemProductInfo.CostPrice.ToString()) + "元") + "购买";
        }

        UpdateTime();
        UpdateGiftMore();
    }

    void UpdateTime()
    {
        // The end time is looked up on every refresh, and a result of 0 hides the countdown
        // object.
        m_iPackageEndTime = DiscountPackageManager.GetDiscountEndTime(mShopItemData.GoodsId);
        if(mTimeObj != null)
        {
            NGUITools.SetActive(mTimeObj, m_iPackageEndTime != 0);

            mLimitTimeTips.text = "限时："+ Utils.SecondToTimeStr((int)(m_iPackageEndTime - ServerTime.Instance.CurrentTimeStamp), true, true);
        }
    }

    void UpdateGiftMore()
    {
        // Only GoodsType 4 rows show bundle contents. Other rows collapse the background to 144,
        // while bundles grow it to 280 to fit the reward slots.
        if (mShopItemData.GoodsType != 4)
        {
            mGiftMoreObj.SetActive(false);
            mBackground.height = 144;
            return;
        }
        mBackground.height = 280;
        mGiftMoreObj.SetActive(true);
        Dictionary<int, int> itemListDict = PlayerItemManager.GetItemsListByPrizeId(this.mRewardId);
        ConfigReward rewardConfig = ConfigReward.GetByKey(this.mRewardId);
        // The reward config holds parallel ';'-separated id and count lists, and slot i shows id i
        // with count i. For example, '101;102' with '5;3' fills two slots with 101 x5 and 102 x3.
        string[] rewardIds = rewardConfig != null ? rewardConfig.GoodsId.Split(';') : new string[0];
        string[] rewardCnts = rewardConfig != null ? rewardConfig.GoodsNum.Split(';') : new string[0];
        int[] rewardIntIds = Utils.ConvertStringArrayToIntArray(rewardIds);
        int[] rewardIntCnts = Utils.ConvertStringArrayToIntArray(rewardCnts);
        // Slots beyond the number of configured rewards are hidden, and so is every slot when the
        // reward config is missing.
        for (int i = 0; i < mRewardObj.Length; i++)
        {
            if (rewardConfig != null)
            {
                if (rewardIntIds.Length > i)
                {
                    updateRewardItem(mRewardObj[i], rewardIntIds[i], rewardIntCnts[i]);
                }
                else
                {
                    NGUITools.SetActive(mRewardObj[i], false);
                }
            }
            else
            {
                NGUITools.SetActive(mRewardObj[i], false);
            }
        }
    }

    /// <summary>
    /// Fills one reward slot by child name, so the children RwdName, Icon and Reward1Value must
    /// exist under obj. An item missing from the item table leaves its name and icon empty.
    /// </summary>
    private void updateRewardItem(GameObject obj, int rewardID, int num)
    {
        obj.SetActive(true);
        UILabel RwdName = obj.transform.FindChild("RwdName").GetComponent<UILabel>();
        if (RwdName != null)
        {
            RwdName.text = getItemName(rewardID);
        }

        UISprite Icon = obj.transform.FindChild("Icon").GetComponent<UISprite>();
        if (Icon != null)
        {
            Icon.spriteName = getItemIconName(rewardID);
        }

        UILabel Reward1Value = obj.transform.FindChild("Reward1Value").GetComponent<UILabel>();
        if (Reward1Value != null)
        {
            // The count shows as an X followed by the number, for example X5.
            Reward1Value.text = "X" + num;
        }
    }

    void OnClickBuyBtn(GameObject go)
    {
        // This check blocks every route only when there is neither a network connection nor a SIM
        // card.
        if (!NetworkUtils.NetworkAvailable() && !SkyNet.HasSimCard())
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage)
                .OpenOK("请连接网络！",
                    "提示",
                    "确定",
                    null,
                    DialogMood.Common);
            return;
        }

		// When m_bIsOpenBug is off, every purchase and claim is refused, and the notice appears
		// only once the UI is ready.
		if (!GlobalConfig.m_bIsOpenBug)
		{
			if(DatacontrollerMgr.shareInstance().IsUIReady)
				UIMgr.Get<DialogPage>(UIPage.DialogPage)
                        .OpenOK("未开放购买！",
                            "提示",
                            "确定",
                            null,
                            DialogMood.Common);
		}
		else
		{
			        if (IsViewItem())
			        {
			            // Free items play a video ad, and onShowVideoResult grants the reward once
			            // the ad reports its result.
			            SingletonOnAwake<ADShowManager>.Instance.ShowVideoAd(onShowVideoResult, ADShowManager.ViewFreeDiamond);
			        }
			        else if (IsBoughtPrivilegeItem())
			        {
			            // A claim is refused if today's reward was already taken or the deadline
			            // has passed; the order of the checks only decides which notice is shown.
			            if (IsGetTodayPrivilegeRwd())
			            {
			                UIMgr.Get<DialogPage>(UIPage.DialogPage)
			                    .OpenOK("今天特权奖励已经领取！",
			                        "提示",
			                        "确定", null, DialogMood.Common);
			                return;
			            }
			            else if (IsReachDeadline())
			            {
			                UIMgr.Get<DialogPage>(UIPage.DialogPage)
			                    .OpenOK("到达领取奖励的截止日期！",
			                        "提示",
			                        "确定", null, DialogMood.Common);
			                return;
			            }

			            ConfigReward cr = ConfigReward.GetByKey(mRewardId);
			            if (cr != null)
			            {
			                // The claim goes to the server first, and the local claim date is
			                // written only on success. IsGetTodayPrivilegeRwd compares against
			                // that date.
			                PrivilegeNetworkMgr.Instance.BuyPrivilegeOrGetRwd(PrivilegeUploadType.Get, pType, (success) =>
			                    {
			                        if (success)
			                        {
			                            int itemId = 0;
			                            int num = 0;
			                            // The whole GoodsId is parsed as one number, so a
			                            // privilege reward must list a single item id. A list such
			                            // as '1;2' fails to parse and leaves itemId at 0.
			                            int.TryParse(cr.GoodsId, out itemId);
			                            ConfigItem itemConfigData = ConfigItem.GetByKey(itemId);

			                            if (itemConfigData == null)
			                            {
			                                Debug.Log("道具表中查不到特权道具！");
			                                UIMgr.Get<DialogPage>(UIPage.DialogPage)
			                                    .OpenOK("没找到对应特权的奖励",
			                                        "提示",
			                                        "确定", null, DialogMood.Common);
			                                return;
			                            }

			                            int ItemID = 0;

			                            // Diamond privileges grant item 12001 and record the
			                            // diamond claim date; every other type grants 11001 and
			                            // records the gold date. The amount is the reward item's
			                            // ItemValue.
			                            if (pType == PrivilegeType.Diamond)
			                            {
			                                ItemID = 12001;
			                                GDM.GameData.lastGetDiamondTime = ShopPurchaseUtil.GetTime();
			                            }
			                            else
			                            {
			                                ItemID = 11001;
			                                GDM.GameData.lastGetGoldTime = ShopPurchaseUtil.GetTime();
			                            }

			                            num = itemConfigData.ItemValue;

			                            UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(ItemID, num, FlowReason.UnKnow, false, null);
			                            UIMgr.Get<ShopUI>(UIPage.ShopPage).UpdataShopUI();
			                        }
			                    });
			            }
			        }
			        else
			        {
			            // Paid items with a CodeIndex of zero or more need a live network, except
			            // payment id 100001. Reaching this point offline already means a SIM card
			            // was found by the first check.
			            if (mShopItemData.CodeIndex >= 0 && !NetworkUtils.NetworkAvailable() && m_iPaymentId != 100001)
			            {
			                UIMgr.Get<DialogPage>(UIPage.DialogPage)
                                .OpenOK("请连接网络！",
                                    "提示",
                                    "确定", null, DialogMood.Common);
			                return;
			            }

			            // Runs only when the player confirms. SecondPayManager is paused for the
			            // purchase, then resumed and given Add whatever the result. The shop page
			            // and the main page's gift positions refresh only on success.
			            Action<bool> okCallBack = new Action<bool>((bool obj) =>
			                {
			                    if (obj)
			                    {
			                        SingletonOnAwake<SecondPayManager>.Instance.Pause(true);
			                        ShopPurchaseUtil.PurchaseShopItem(mShopItemData.GoodsId, (suc) =>
			                            {
			                                SingletonOnAwake<SecondPayManager>.Instance.Pause(false);

			                                SingletonOnAwake<SecondPayManager>.Instance.Add();
			                                if (suc)
			                                {
			                                    UIMgr.Get<ShopUI>(UIPage.ShopPage).UpdataShopUI();
			                                    UIMgr.Instance.MainPage.UpdateGiftPos();
			                                    UIMgr.Instance.MainPage.UpdateGiftHomePos();
			                                    UIMgr.Instance.MainPage.UpdateGiftFloatPos();
			                                }
			                            }, true, FlowReason.BuyFromShopUI, this.m_iPaymentId, this.m_iDiscount, (m_iPaymentId != 100001));
			                    }
			                });
			            UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage)
                            .OpenDialog(mShopItemProductInfo == null ? mShopItemData.CostValue.ToString() : mShopItemProductInfo.CostPrice.ToString(),
                                "购买" + (mShopItemProductInfo == null ? ConfigUtil.getShopItemName(mShopItemData.GoodsId) : mShopItemProductInfo.CostName) +
                                "?", "消费提示",
                                "购买", "取消", okCallBack);
			        }
		}
    }

    /// <summary>
    /// True only for a diamond or gold privilege whose GameData bought flag is set; every other
    /// type gives false.
    /// </summary>
    bool IsBoughtPrivilegeItem()
    {
        if (pType == PrivilegeType.Diamond && GDM.GameData.isBuyGetDiamond)
        {
            return true;
        }
        else if (pType == PrivilegeType.Gold && GDM.GameData.isBuyGetGold)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Uses &gt;= against the stored deadline, so the deadline value itself already counts as
    /// reached.
    /// </summary>
    bool IsReachDeadline()
    {
        if (pType == PrivilegeType.Diamond && ShopPurchaseUtil.GetTime() >= GDM.GameData.getDiamondPrivilegeDeadline)
        {
            return true;
        }
        else if (pType == PrivilegeType.Gold && ShopPurchaseUtil.GetTime() >= GDM.GameData.getGoldPrivilegeDeadline)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The daily amount is the ItemValue of the first id in the reward's ';' list, and the result
    /// is null when the reward config is missing.
    /// </summary>
    string GetRwdCnt()
    {
        ConfigReward cr = ConfigReward.GetByKey(mRewardId);
        if (cr != null)
        {
            int itemId = 0;
            int.TryParse(cr.GoodsId.Split(';')[0], out itemId);
            ConfigItem itemConfigData = ConfigItem.GetByKey(itemId);

            return itemConfigData.ItemValue.ToString();
        }
        return null;
    }

    string GetRwdTypeHint()
    {
        if (pType == PrivilegeType.Diamond)
            return "钻石";
        else if (pType == PrivilegeType.Gold)
            return "金币";
        return null;
    }

    /// <summary>
    /// The stored deadline is read as digits: the first four are the year, the next two the month
    /// and the next two the day. It is compared with now from midnight of that day, and the cast
    /// truncates, so 2.7 days left shows as 2.
    /// </summary>
    int GetPrivilegeTime()
    {
        string time = string.Empty;
        if (pType == PrivilegeType.Diamond)
        {
            time = GDM.GameData.getDiamondPrivilegeDeadline.ToString();
        }
        else if (pType == PrivilegeType.Gold)
        {
            time = GDM.GameData.getGoldPrivilegeDeadline.ToString();
        }

        string year = time.Substring(0, 4);
        string month = time.Substring(4, 2);
        string day = time.Substring(6, 2);
        int yearInt = 0, monthInt = 0, dayInt = 0;
        int.TryParse(year, out yearInt);
        int.TryParse(month, out monthInt);
        int.TryParse(day, out dayInt);
        DateTime deadline = new DateTime(yearInt, monthInt, dayInt);
        return (int)(deadline - DateTime.Now).TotalDays;
    }

    /// <summary>
    /// Decides which of the buy button, the bought marker and the claimed marker is shown. A
    /// free-video item at its daily cap hides both markers, leaves the button as it was and shows
    /// the cap message instead.
    /// </summary>
    void PrivilegeBtnStateHandle()
    {
        if (IsViewItem())
        {
            if (SingletonOnAwake<ADShowManager>.Instance.GetIsFullStoreViewCount(mRewardId))
            {
                mBoughtL.SetActive(false);
                mGotL.SetActive(false);
                mViewDone.SetActive(false);
                mExplaneLabel[0].text = "当日观看视频得奖励已达上限";
                return;
            }
        }

        bool isBought = false;
        // A result-double-gold or free-revive item whose GameData purchase flag is set shows the
        // bought marker instead of the button.
        if (PrivilegeNetworkMgr.ParseProductID2PrivilegeType(mShopItemData.CodeIndex) == PrivilegeType.ResultDoubleGold && GDM.GameData.isBuyResultDoubleGold)
        {
            isBought = true;
        }
        else if (PrivilegeNetworkMgr.ParseProductID2PrivilegeType(mShopItemData.CodeIndex) == PrivilegeType.FreeRevive && GDM.GameData.isBuyFreeRevive)
        {
            isBought = true;
        }

        bool isGotReward = IsBoughtPrivilegeItem() && IsGetTodayPrivilegeRwd();

        mBuyBtn.SetActive(!isBought && !isGotReward);
        mBoughtL.SetActive(isBought);
        mGotL.SetActive(isGotReward);
        mViewDone.SetActive(false);
    }

    /// <summary>
    /// Today is detected by equality with the stored claim value from ShopPurchaseUtil.GetTime, so
    /// any change in GetTime's value counts as a new claim period.
    /// </summary>
    bool IsGetTodayPrivilegeRwd()
    {
        if (pType == PrivilegeType.Diamond && ShopPurchaseUtil.GetTime() == GDM.GameData.lastGetDiamondTime)
        {
            return true;
        }
        else if (pType == PrivilegeType.Gold && ShopPurchaseUtil.GetTime() == GDM.GameData.lastGetGoldTime)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns an empty string when the item is not in the table, which leaves the slot icon blank.
    /// </summary>
    string getItemIconName(int itemID)
    {
        ConfigItem configData = ConfigItem.GetByKey(itemID);
        if (configData == null)
        {
            return string.Empty;
        }
        else
        {
            return configData.ItemIcon;
        }
    }

    string getItemName(int itemID)
    {
        ConfigItem configData = ConfigItem.GetByKey(itemID);
        if (configData == null)
        {
            return string.Empty;
        }
        else
        {
            return configData.ItemName;
        }
    }

    /// <summary>
    /// A successful video grants the reward and counts one view only while the item is under the
    /// daily cap. The button state is refreshed once the cap is reached.
    /// </summary>
    void onShowVideoResult(bool result)
    {
        if (!result)
        {
            return;
        }

        if (!SingletonOnAwake<ADShowManager>.Instance.GetIsFullStoreViewCount(mRewardId))
        {
            SingletonOnAwake<ADShowManager>.Instance.RewardEx(mRewardId);
            SingletonOnAwake<ADShowManager>.Instance.DoneOneStore(mRewardId);
        }

        if (SingletonOnAwake<ADShowManager>.Instance.GetIsFullStoreViewCount(mRewardId))
        {
            PrivilegeBtnStateHandle();
        }
    }

    /// <summary>
    /// An item counts as free-video only when store videos are enabled and its price is exactly
    /// zero. The price comes from the product info when present, otherwise from the shop config's
    /// CostValue.
    /// </summary>
    public bool IsViewItem()
    {
        if (!SingletonOnAwake<ADShowManager>.Instance.IsShowStoreVideo)
            return false;
        return 0f == (mShopItemProductInfo == null ? mShopItemData.CostValue : mShopItemProductInfo.CostPrice);
    }

    /// <summary>
    /// A privilege type is derived only for a product whose reward lists exactly one item, and the
    /// type then comes from the product's CostID. Bundles with several items and missing configs
    /// give None.
    /// </summary>
    PrivilegeType GetItemType()
    {
        if (mShopItemProductInfo == null)
        {
            return PrivilegeType.None;
        }

        ConfigReward rewardConfigData = ConfigReward.GetByKey(mShopItemProductInfo.RewardID);

        if (rewardConfigData == null)
        {
            return PrivilegeType.None;
        }

        string[] rewardItems = rewardConfigData.GoodsId.Split(';');
        if (rewardItems.Length == 1)
        {
            return PrivilegeNetworkMgr.ParseProductID2PrivilegeType(mShopItemProductInfo.CostID);
        }

        return PrivilegeType.None;
    }
}

/*
 * Tracks and changes what a player holds by looking up each item's config row and switching on its
 * item type. Currency-like items are counters on GDM.GameData scaled by the config's ItemValue.
 * Stackable goods share the saved id-to-count dictionary, and characters, skins, pets and
 * privileges are handed to their own managers. Bean and diamond deductions go through
 * MinusSavedItem, which reports the new balance by callback; when the balance falls short it can
 * open the shop, a gift dialog or a purchase chosen by FindSuitableProductId, and then retries the
 * deduction. Reward bundles are rolled by GetItemsListByPrizeId and granted one entry at a time
 * through AddItem, while the ownership checks read the same saved flags and managers that AddItem
 * writes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 玩家物品的增加/减少/查询
/// </summary>
public class PlayerItemManager
{
    public static int CRYSTAL_2_DIAMOND_ANIX = 10;

    /// <summary> 关注物品增加 参数 : 物品Id，同一物品消耗总和  </summary>
    public static event Action<int, int> ItemAdd;

    /// <summary>
    /// 增加物品
    /// </summary>
    /// <param name="itemId">物品ID</param>
    /// <param name="count">增加的数量</param>
    /// <param name="reason">实例化这个物品的原因</param>
    /// <param name="finishCallBakck">成功后的回调，有些地方需要等购买成功之后再做一些逻辑</param>
    /// <returns>假如存在配置返回true</returns>
    public static bool AddItem(int itemId, int count, FlowReason reason = FlowReason.UnKnow, System.Action finishCallBakck = null)
    {
        // Every public entry point first resolves the config row. An unknown id returns false
        // here, before any state changes and before finishCallBakck could run.
        ConfigItem mItemData = getItemDataById(itemId);
        if (mItemData == null)
        {
            GlobalConfig.MyDebugLog("cannot find item config by item id = " + itemId, Log_Type.Error);
            return false;
        }

        // The sign is dropped, so AddItem never subtracts; a count of -3 is treated as 3.
        count = Mathf.Abs(count);
        PLAYER_ITEM_TYPE mItemType = (PLAYER_ITEM_TYPE)mItemData.ItemType;

        switch (mItemType)
        {
            case PLAYER_ITEM_TYPE.BEAN:
                {
                    // Currency grants are scaled by ItemValue: count 3 of an item with ItemValue
                    // 100 adds 300 to BeanNum, and the flow log records that 300 beside the new
                    // balance.
                    int addNum = count * mItemData.ItemValue;
                    GDM.GameData.BeanNum += addNum;
                    GarfieldDsTrack.MoneyFlow(GDM.GameData.BeanNum, addNum, reason, mItemData.ItemType);
                }
                break;

            case PLAYER_ITEM_TYPE.DIAMOND:
                {
                    int addNum = count * mItemData.ItemValue;
                    GDM.GameData.DiamondNum += addNum;
                    GarfieldDsTrack.MoneyFlow(GDM.GameData.DiamondNum, addNum, reason, mItemData.ItemType);
                }
                break;

            case PLAYER_ITEM_TYPE.RESURRECTION_CRYSTAL:
                {
                    // Scaled like the currencies but with no flow log.
                    GDM.GameData.ResurrectionCrystalNum += count * mItemData.ItemValue;
                }
                break;

            case PLAYER_ITEM_TYPE.MISSILE_ATTACK_BOSS:
                {
                    // The missile count ignores ItemValue and adds count as is.
                    GDM.GameData.MissileAttackBossNum += count;
                }
                break;

            case PLAYER_ITEM_TYPE.GAME_PROP:
            case PLAYER_ITEM_TYPE.PACKAGE:
            case PLAYER_ITEM_TYPE.PREWAR_ITEM:
            case PLAYER_ITEM_TYPE.IN_GAME_PROP:
            case PLAYER_ITEM_TYPE.HOME_ITEM:
            case PLAYER_ITEM_TYPE.DRESS:
                {
                    // All these types share one dictionary entry per itemId. The flow log reads
                    // the entry after the add, so it records the new total beside the added count.
                    addItemCount2Dic(itemId, count);
                    GarfieldDsTrack.ItemFlow(mItemData.ItemType, mItemData.ItemId, GDM.GameData.ItemData.m_itemNumber[itemId], count, reason);
                }
                break;

            case PLAYER_ITEM_TYPE.ELF:
                {
                    // ItemValue, not itemId, is the character key passed to ElfMgr. A failed
                    // unlock is only logged; the flow log with quantity 1 and the finish callback
                    // still run.
                    if (!ElfMgr.UnLock(mItemData.ItemValue))
                    {
                        GlobalConfig.MyDebugLog("已经解锁了角色 : " + mItemData.ItemValue + ",无法重复解锁...", Log_Type.Error);
                    }

                    GarfieldDsTrack.ItemFlow(mItemData.ItemType, mItemData.ItemId, 1, 1, reason);
                }
                break;

            case PLAYER_ITEM_TYPE.HOME_EXP:
                {
                    // The logged balance is read back from HomeDataMgr after the add, so it
                    // includes this grant.
                    HomeDataMgr.instance.AddHomeExp(count);

                    GarfieldDsTrack.ItemFlow(mItemData.ItemType, mItemData.ItemId, HomeDataMgr.instance.HomeData.Exp, count, reason);
                }
                break;

            case PLAYER_ITEM_TYPE.ELF_SKIN:
                {
                    // Skins are looked up by itemId. With no matching skin config nothing is
                    // unlocked, but the method still returns true and runs the callback.
                    var skin = ElfMgr.GetSkinConfigByItemId(itemId);
                    if (skin != null)
                    {
                        ElfMgr.UnLockSkin(skin.ElfID, skin.SkinID);
                    }
                }
                break;

            case PLAYER_ITEM_TYPE.POKED_ITEM:
                {
                    // Handbook and pet grants go straight to their managers with no flow log; the
                    // pet is unlocked by itemId.
                    PokedexMgr.AddElfhandbook(count);
                }
                break;

            case PLAYER_ITEM_TYPE.PET:
                {
                    PetManager.Instance.UnLockPet(itemId, null);
                }
                break;

            case PLAYER_ITEM_TYPE.PrivilegeResultDoubleGoldItemType:
            case PLAYER_ITEM_TYPE.PrivilegeFreeReviveItemType:
            case PLAYER_ITEM_TYPE.PrivilegeGetDiamondItemType:
            case PLAYER_ITEM_TYPE.PrivilegeGetGoldItemType:
                {
                    // Privilege items are bought through a network request. AddItem returns true
                    // at once, before the request finishes, and finishCallBakck runs only in the
                    // success branch after the flags are set and saved; on failure nothing
                    // changes.
                    GameEnum.PrivilegeType pType = PrivilegeNetworkMgr.ParseItemType2PrivilegeType(mItemType);
                    PrivilegeNetworkMgr.Instance.BuyPrivilegeOrGetRwd(GameEnum.PrivilegeUploadType.Buy, pType, (success) =>
                    {
                        if (success)
                        {
                            switch (pType)
                            {
                                case GameEnum.PrivilegeType.Diamond:
                                    {
                                        GDM.GameData.isBuyGetDiamond = true;
                                        // The diamond and gold privileges also store a deadline
                                        // from ShopPurchaseUtil.GetTime(30); the other two only
                                        // set their flags.
                                        GDM.GameData.getDiamondPrivilegeDeadline = ShopPurchaseUtil.GetTime(30);
                                    }
                                    break;
                                case GameEnum.PrivilegeType.Gold:
                                    {
                                        GDM.GameData.isBuyGetGold = true;
                                        GDM.GameData.getGoldPrivilegeDeadline = ShopPurchaseUtil.GetTime(30);
                                    }
                                    break;
                                case GameEnum.PrivilegeType.FreeRevive:
                                    {
                                        GDM.GameData.isBuyFreeRevive = true;
                                    }
                                    break;
                                case GameEnum.PrivilegeType.ResultDoubleGold:
                                    {
                                        GDM.GameData.isBuyResultDoubleGold = true;
                                    }
                                    break;
                            }

                            // The save is needed here because these flags change inside the
                            // asynchronous response, after AddItem has already returned.
                            GDM.GameData.Save();

                            if (finishCallBakck != null)
                            {
                                finishCallBakck();
                            }
                        }
                    });
                }
                return true;
            // Unhandled types log an error, yet they still run the callback before returning
            // false.
            default:
                GlobalConfig.MyDebugLog("There is not add function for itemType = " + mItemType.ToString(), Log_Type.Error);
                if (finishCallBakck != null){ finishCallBakck(); }      
                return false;
        }
        
        
        // Reached by every synchronous branch. The callback runs after the state change and the
        // logging, so it sees the updated values.
        if (finishCallBakck != null)
        {
            finishCallBakck();
        }
         

        return true;
    }

    /// <summary> 根据物品配置表里面的ID 获取物品类型 </summary>
    public static PLAYER_ITEM_TYPE GetItemType(int itemId)
    {
        // Falls back to DIAMOND when the id has no config, so to callers an unknown id looks the
        // same as a diamond item.
        var itemData = getItemDataById(itemId);

        PLAYER_ITEM_TYPE ItemType = PLAYER_ITEM_TYPE.DIAMOND;
        if (itemData != null)
        {
            ItemType = (PLAYER_ITEM_TYPE)itemData.ItemType;
        }

        return ItemType;
    }

    /// <summary>
    /// 当获取图鉴碎片后，并且关闭Ok按钮是，回调
    /// </summary>
    static void OnCloseMysteryCardUI()
    {
        // Only logs; no state is touched.
        GlobalConfig.MyDebugLog("通用加图鉴碎片", Log_Type.Normal);
    }

    /// <summary>
    /// 从配置表中通过itemId获取对应的item配置
    /// </summary>
    public static ConfigItem getItemDataById(int itemId)
    {
        // Linear scan over ConfigItem.datas: the first row whose ItemId matches wins, and null
        // means no match, which callers check before casting ItemType.
        var allItems = ConfigItem.datas;
        for (int i = 0; i < allItems.Length; ++i)
        {
            var item = allItems[i];
            if (item.ItemId == itemId)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// 非货币物品使用该方式存一个Dictionary<int, int>直接保存ID和个数。
    /// </summary>
    static void addItemCount2Dic(int itemId, int count)
    {
        // Increments the entry in place or creates it with count; the error logged on first insert
        // does not stop the add. ItemAdd receives the amount just added, not the total: adding 2
        // to an entry holding 5 stores 7 and raises ItemAdd(id, 2).
        Dictionary<int, int> m_itemNumber = GDM.GameData.ItemData.m_itemNumber;
        int itemCnt = 0;

        if (m_itemNumber.TryGetValue(itemId, out itemCnt))
        {
            m_itemNumber[itemId] = itemCnt + count;
        }
        else
        {
            m_itemNumber.Add(itemId, count);
            GlobalConfig.MyDebugLog("There is not count for itemId = " + itemId, Log_Type.Error);
        }

        if (ItemAdd != null)
        {
            ItemAdd(itemId, count);
        }
    }

    /// <summary>
    /// 尝试在存档的物品字典中找到对应的ID，找到则返回数量，否则返回0。
    /// </summary>
    public static int GetSavedDicItemCount(int itemId)
    {
        // A missing id reads as 0. Unlike getItemNumById, this needs no config row and ignores the
        // item type.
        Dictionary<int, int> m_itemNumber = GDM.GameData.ItemData.m_itemNumber;

        int itemCnt = 0;
        if (m_itemNumber.TryGetValue(itemId, out itemCnt))
        {
            return itemCnt;
        }
        return itemCnt; // == 0
    }

    /// <summary>
    /// 获取物品数量
    /// </summary>
    public static int getItemNumById(int itemId)
    {
        // Uses the same type grouping as AddItem: counters are read directly, stacked goods come
        // from the dictionary, and a character reads as 1 or 0 by its unlock state. Types AddItem
        // can grant but that are not listed here, such as skins, pets or privileges, log an error
        // and read as 0.
        ConfigItem mItemData = getItemDataById(itemId);
        if (mItemData == null)
        {
            GlobalConfig.MyDebugLog("cannot find item config by item id = " + itemId, Log_Type.Error);
            return 0;
        }

        PLAYER_ITEM_TYPE mItemType = (PLAYER_ITEM_TYPE)mItemData.ItemType;

        switch (mItemType)
        {
            case PLAYER_ITEM_TYPE.BEAN:
                return GDM.GameData.BeanNum;

            case PLAYER_ITEM_TYPE.DIAMOND:
                return GDM.GameData.DiamondNum;

            case PLAYER_ITEM_TYPE.RESURRECTION_CRYSTAL:
                return GDM.GameData.ResurrectionCrystalNum;

            case PLAYER_ITEM_TYPE.MISSILE_ATTACK_BOSS:
                return GDM.GameData.MissileAttackBossNum;

            case PLAYER_ITEM_TYPE.GAME_PROP:
            case PLAYER_ITEM_TYPE.PACKAGE:
            case PLAYER_ITEM_TYPE.PREWAR_ITEM:
            case PLAYER_ITEM_TYPE.IN_GAME_PROP:
            case PLAYER_ITEM_TYPE.HOME_ITEM:
            case PLAYER_ITEM_TYPE.DRESS:
                return getItemCountByDic(itemId);

            case PLAYER_ITEM_TYPE.ELF:
                return ElfMgr.IsUnLock(mItemData.ItemValue) ? 1 : 0;

            default:
                GlobalConfig.MyDebugLog("There is not get function for itemType = " + mItemType.ToString(), Log_Type.Error);
                return 0;
        }
    }

    /// <summary>
    /// 从ItemDic中去数量
    /// </summary>
    static int getItemCountByDic(int itemId)
    {
        // Same lookup as GetSavedDicItemCount: 0 when the id was never recorded.
        Dictionary<int, int> m_itemNumber = GDM.GameData.ItemData.m_itemNumber;

        int itemCnt = 0;
        if (m_itemNumber.TryGetValue(itemId, out itemCnt))
        {
            return itemCnt;
        }

        return 0;
    }

    /// <summary>
    /// Uses one of an item in a run (a prop or a boost): the count falls and is saved, then onUsed
    /// runs; with none left the game says so.
    /// </summary>
    public static void UseOneItem(ConfigItem kItem, FlowReason reason, COMMERCIAL_BUY_SCENE commercialScene, Action onUsed)
    {
        MinusItem(kItem.ItemId, 1, false, false, reason, (bSuccess) =>
        {
            if (!bSuccess)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(string.Format(GameLocalization.NotEnough, kItem.ItemName), string.Empty, "确定");
                return;
            }
            GDM.SaveGameData();
            onUsed();
        }, commercialScene);
    }

    /// <summary>
    /// 减少对应的物品
    /// </summary>
    /// <param name="showNotEnoughTips">当物品不足时，会弹出对应提示面板</param>
    /// <param name="showGetDialog">buy&get</param>
    public static void MinusItem(int itemId, int count, bool showNotEnoughTips, bool showGetDialog, 
                                    FlowReason reason = FlowReason.UnKnow,
                                    Action<bool> callBack = null, COMMERCIAL_BUY_SCENE commercialScene = COMMERCIAL_BUY_SCENE.None)
    {
        // An unknown id reports false through callBack at once.
        ConfigItem mItemData = getItemDataById(itemId);
        if (mItemData == null)
        {
            GlobalConfig.MyDebugLog("cannot find item config by item id = " + itemId, Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        // The absolute value is taken, so a negative count still deducts.
        count = Mathf.Abs(count);
        PLAYER_ITEM_TYPE mItemType = (PLAYER_ITEM_TYPE)mItemData.ItemType;

        switch (mItemType)
        {
            case PLAYER_ITEM_TYPE.BEAN:
                {
                    // The cost is count times ItemValue. MinusSavedItem only computes the
                    // remaining balance; this lambda writes it to BeanNum and logs the negative
                    // amount, so nothing is deducted unless bSuccess is true. Example: count 2,
                    // ItemValue 50 and a balance of 300 give a latestvalue of 200.
                    MinusSavedItem(mItemType,
                                   count * mItemData.ItemValue,
                                   mItemData,
                                   showNotEnoughTips, showGetDialog,
                                   (bSuccess, latestvalue) =>
                                   {
                                       if (bSuccess)
                                       {
                                           GDM.GameData.BeanNum = latestvalue;
                                           GarfieldDsTrack.MoneyFlow(GDM.GameData.BeanNum, -count * mItemData.ItemValue, reason, 11001);
                                       }

                                       if (callBack != null)
                                       {
                                           callBack(bSuccess);
                                       }
                                   },
                                   commercialScene);
                }
                break;

            case PLAYER_ITEM_TYPE.DIAMOND:
                { 
                    // Mirrors the bean path: it writes DiamondNum and logs with its own literal
                    // type constant in place of ItemType.
                    MinusSavedItem(mItemType,
                                   count * mItemData.ItemValue,
                                   mItemData,
                                   showNotEnoughTips, showGetDialog,
                                   (bSuccess, latestvalue) =>
                                   {
                                       if (bSuccess)
                                       {
                                           GDM.GameData.DiamondNum = latestvalue;
                                           GarfieldDsTrack.MoneyFlow(GDM.GameData.DiamondNum, -count * mItemData.ItemValue, reason, 12001);                                         
                                       }

                                       if (callBack != null)
                                       {
                                           callBack(bSuccess);
                                       }
                                   },
                                   commercialScene);
                }
                break;

            case PLAYER_ITEM_TYPE.RESURRECTION_CRYSTAL:
                break;

            case PLAYER_ITEM_TYPE.MISSILE_ATTACK_BOSS:
                break;

            case PLAYER_ITEM_TYPE.GAME_PROP:
            case PLAYER_ITEM_TYPE.PACKAGE:
            case PLAYER_ITEM_TYPE.PREWAR_ITEM:
            case PLAYER_ITEM_TYPE.IN_GAME_PROP:
            case PLAYER_ITEM_TYPE.HOME_ITEM:
            case PLAYER_ITEM_TYPE.DRESS:
                {
                    // Stackable goods take the dictionary path, which deducts the raw count
                    // without scaling by ItemValue.
                    MinusItemFromDic(mItemType, itemId, count, showNotEnoughTips, reason, callBack);
                }
                break;

            default:
                {
                    // Types with no deduction path report false.
                    GlobalConfig.MyDebugLog("There is not minus function for itemType = " + mItemType.ToString(), Log_Type.Error);

                    if (callBack != null)
                    {
                        callBack(false);
                    }
                }
                break;
        }
    }


    /// <summary>
    /// Works on a snapshot of the balance and never writes to GameData itself. Success passes the
    /// remaining amount to callBack, and the failure paths pass the unchanged balance. count
    /// arrives already scaled by ItemValue.
    /// </summary>
    private static void MinusSavedItem(PLAYER_ITEM_TYPE tType, int count, ConfigItem itemData,
                                        bool showNotEnoughTips, bool showGetDialog,
                                        Action<bool, int> callBack, COMMERCIAL_BUY_SCENE commercialScene = COMMERCIAL_BUY_SCENE.None)
    {
        int realMinusCount = count;

        int curItemNum = getCurrentItemNumByType(tType);
        if (curItemNum >= realMinusCount)
        {
            curItemNum = curItemNum - realMinusCount;
            if (callBack != null)
            {
                callBack(true, curItemNum);
            }
        }
        else
        {
            // With tips off, the shortfall is reported through the final else branch. With tips
            // on, only bean and diamond get a purchase flow; other types show a plain not-enough
            // dialog instead.
            if (showNotEnoughTips)
            {
                if (tType == PLAYER_ITEM_TYPE.BEAN
            || tType == PLAYER_ITEM_TYPE.DIAMOND
                    )
                {
                    // In the operator build the shop opens on the tab matching the currency, the
                    // caller hears of the shortfall, and the method returns here.
                    if (GlobalConfig.isOperatorVersion)
                    {
                        UIMgr.Get(UIPage.ShopPage).Open();
                        if (tType == PLAYER_ITEM_TYPE.DIAMOND)
                        {
                            UIMgr.Get<ShopUI>(UIPage.ShopPage).OnClickOpenDiamond();
                        }
                        else
                        {
                            UIMgr.Get<ShopUI>(UIPage.ShopPage).OnClickOpenBean();

                        }
                        if (callBack != null)
                        {
                            callBack(false, curItemNum);
                        }
                        return;
                    }
                    else
                    {
                        // A gift dialog is tried first. The product lookup and purchase below run
                        // only when that dialog does not open.
                        // Closing the gift without buying it reports failure as well.
                        bool isOpen = GiftUIMgr.OpenGiftDialog(GameEnum.GiftPopPos.NotGlodPage, () =>
                        {
                            if (callBack != null)
                            {
                                callBack(false, curItemNum);
                            }
                        }, (buyGiftSuccess) =>
                        {
                            int needNum = realMinusCount - curItemNum;
                            int boughtCount = 0;
                            ConfigProductInfo productInfo = FindSuitableProductId(needNum, itemData.ItemId, ref boughtCount);
                            if (productInfo == null)
                            {
                                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("找不到物品ID！:" + itemData.ItemId, "提示", "确定",
                                    (bool isClickOk) =>
                                    {
                                        if (callBack != null)
                                        {
                                            callBack(false, curItemNum);
                                        }
                                    });
                                return;
                            }
                            if (callBack != null)
                            {
                                callBack(false, curItemNum);
                            }
                        });

                        if (!isOpen)
                        {
                            // needNum is the shortfall: a cost of 500 against a balance of 320
                            // gives 180. FindSuitableProductId then picks a product whose bundle
                            // is meant to cover it.
                            int needNum = realMinusCount - curItemNum;
                            int boughtCount = 0;
                            ConfigProductInfo productInfo = FindSuitableProductId(needNum, itemData.ItemId, ref boughtCount);
                            if (productInfo != null)
                            {
                                Action<bool> type1ChoiceCallBack = (obj) =>
                                {
                                    if (obj == true)
                                    {
                                        // A purchase is attempted only when the network is
                                        // available or a SIM card is present. With neither, a
                                        // prompt is shown, and closing it reports failure.
                                        if (NetworkUtils.NetworkAvailable() == false && SkyNet.HasSimCard() == false)
                                        {
                                            Action<bool> internetPromptCallback = (go) =>
                                            {
                                                if (callBack != null)
                                                {
                                                    callBack(false, curItemNum);
                                                }
                                            };
                                            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定", internetPromptCallback);
                                        }
                                        else
                                        {                                 
                                            // On a successful purchase the bundle, including any
                                            // rebate, is granted, and MinusSavedItem re-enters
                                            // with the same cost. The deduction is retried against
                                            // the new balance rather than assumed to succeed, so a
                                            // bundle that still falls short leads back into this
                                            // flow.
                                            ThirdPaymentMgr.PurchaseProduct(productInfo, (success) =>
                                            {
                                                if (success == true)
                                                {
                                                    UIMgr.Get<BuyTipDialog>(UIPage.BuyTipDialog).CloseAndNoOpenPreWind();
                                                    FlowReason resaon = tType == PLAYER_ITEM_TYPE.BEAN ? FlowReason.BuyGoldWithNotEnough :
                                                                        tType == PLAYER_ITEM_TYPE.DIAMOND ? FlowReason.BuyDiamondWithNotEnough : FlowReason.UnKnow;
                                                    // The money flow logs the product price rounded up
                                                    // and negated, with a balance of 0.
                                                    GarfieldDsTrack.MoneyFlow(0, -Mathf.CeilToInt(productInfo.CostPrice), resaon, 13001);
                                                    // The grant must come before the retry, because the
                                                    // retry reads the balance again through
                                                    // getCurrentItemNumByType.
                                                    AddItemsByProductInfo(productInfo, resaon, showGetDialog);
                                                    // The retry does not pass commercialScene, so the
                                                    // default None applies on re-entry.
                                                    MinusSavedItem(tType, count, itemData, showNotEnoughTips, showGetDialog, callBack);
                                                }
                                                else
                                                {
                                                    UIMgr.Get<BuyTipDialog>(UIPage.BuyTipDialog).CloseAndNoOpenPreWind();
                                                    if (callBack != null)
                                                    {
                                                        callBack(false, curItemNum);
                                                    }
                                                }
                                            }, 100001, 100, false);
                                        } 
                                    }
                                    else
                                    {
                                        // Declining the dialog closes the tip and reports failure
                                        // with the unchanged balance.
                                        UIMgr.Get<BuyTipDialog>(UIPage.BuyTipDialog).CloseAndNoOpenPreWind();
                                        if (callBack != null)
                                        {
                                            callBack(false, curItemNum);
                                        }
                                    }
                                };
                                // The dialog shows the product's price and name and the item's
                                // name, and its choice goes to type1ChoiceCallBack. When no
                                // product was found, no dialog opens and the caller hears of the
                                // failure.
                                UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).OpenDialog(
                                productInfo.CostPrice.ToString(),
                                "购买" + productInfo.CostName+"?",
                                "当前" + itemData.ItemName + "不足",
                                "购买",
                                "取消",
                                type1ChoiceCallBack);

                            }
                            else if (callBack != null)
                            {
                                callBack(false, curItemNum);
                            }
                        }
                    }

                }
                else
                {
                    // Non-currency types with tips on get this plain dialog, and its OK reports
                    // failure.
                    UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(string.Format("{0}不足！", itemData.ItemName), string.Empty, "确定",
                        (bool isClickOk) =>
                        {
                            callBack(false, curItemNum);
                        });
                }
            }
            else
            {
                if (callBack != null)
                {
                    callBack(false, curItemNum);
                }
            }
        }
    }

    /// <summary>
    /// Maps the four counter-backed types to their GameData fields. Any other type reads as 0, so
    /// MinusSavedItem would treat it as empty.
    /// </summary>
    static int getCurrentItemNumByType(PLAYER_ITEM_TYPE type)
    {
        PLAYER_ITEM_TYPE mItemType = type;

        switch (mItemType)
        {
            case PLAYER_ITEM_TYPE.BEAN:
                return GDM.GameData.BeanNum;

            case PLAYER_ITEM_TYPE.DIAMOND:
                return GDM.GameData.DiamondNum;

            case PLAYER_ITEM_TYPE.RESURRECTION_CRYSTAL:
                return GDM.GameData.ResurrectionCrystalNum;

            case PLAYER_ITEM_TYPE.MISSILE_ATTACK_BOSS:
                return GDM.GameData.MissileAttackBossNum;

            default:
                return 0;
        }
    }

    /// <summary>
    /// 当钻石或金币不足的时候，会尝试获取对应的相关信息，帮助分分钟购买
    /// </summary>
    private static ConfigProductInfo FindSuitableProductId(int needNum, int itemId, ref int boughtCount)
    {
        // Only the two literal item ids below have a product list. Any other id leaves configs
        // null, and the method returns null.
        List<ConfigShop> configs = null;
        if (itemId == 12001)
        {
            //钻石比较特殊 只有一个计费点

            configs = ShopMgr.ShopData.GetShopItemDataToShow(eShopDataState.eShopDataState_Diamond, ThirdPaymentMgr.DEFAULT_PAYMENT_ID);

        }
        else if (itemId == 11001)
        {
            //金币比较特殊 只有一个计费点
            configs = ShopMgr.ShopData.GetShopItemDataToShow(eShopDataState.eShopDataState_Bean, ThirdPaymentMgr.DEFAULT_PAYMENT_ID);
        }
        if (configs != null)
        {
            try
            {
                // Each candidate pairs a product with how much of itemId it yields: the single
                // bundle entry plus the recharge rebate for its CostID.
                List<KeyValuePair<ConfigProductInfo, int>> suitableConfigs = new List<KeyValuePair<ConfigProductInfo, int>>();
                ConfigProductInfo productInfo = null;
                Dictionary<int, int> itemDic = null;
                for (int i = 0; i < configs.Count; i++)
                {
                    productInfo = ConfigProductInfo.GetByKey(configs[i].CodeIndex);
                    // Products priced at 0 or less are skipped.
                    if (productInfo.CostPrice <= 0) { continue; }

                    // Bundles are rolled, so a product qualifies only if this roll produced
                    // exactly one entry and that entry is itemId. A roll that adds another key
                    // makes Count 2, and the product is dropped.
                    itemDic = GetItemsListByPrizeId(productInfo.RewardID);
                    if (itemDic.Count == 1 && itemDic.ContainsKey(itemId) == true)
                    {
                        int rewardNum = itemDic[itemId] + (int)RechargeRebateMgr.Instance.GetRewardNumByCostId(productInfo.CostID);
                        suitableConfigs.Add(new KeyValuePair<ConfigProductInfo, int>(productInfo, rewardNum));
                    }
                }
                // Sorted ascending by yield, so the scan below can find the smallest adequate
                // product.
                suitableConfigs.Sort((x, y) => { return x.Value - y.Value; });

                if (suitableConfigs.Count <= 0)
                {
                    GlobalConfig.MyDebugLog("没有相关的计费点是购买 itemId = " + itemId, Log_Type.Error);
                    return null;
                }

                // Selection order: take the smallest yield if it already covers needNum, otherwise
                // the first yield above needNum that follows one at or below it, otherwise the
                // largest. With yields 100, 300 and 1000, a need of 50 picks 100, 250 picks 300,
                // and 2000 falls through to 1000, which still leaves a shortfall.
                if (suitableConfigs[0].Value >= needNum)
                {
                    boughtCount = suitableConfigs[0].Value;
                    return suitableConfigs[0].Key;
                }

                for (int i = 0; i < suitableConfigs.Count - 1; i++)
                {
                    if (suitableConfigs[i].Value <= needNum)
                    {
                        if (suitableConfigs[i + 1].Value > needNum)
                        {
                            boughtCount = suitableConfigs[i + 1].Value;
                            return suitableConfigs[i + 1].Key;
                        }
                    }
                }
                boughtCount = suitableConfigs[suitableConfigs.Count - 1].Value;
                return suitableConfigs[suitableConfigs.Count - 1].Key;
            }
            catch (Exception e)
            {
                // Any exception while building or choosing the list logs its stack trace, and the
                // method then returns null.
                Debug.LogError(e.StackTrace);
            }

        }

        return null;
    }

    /// <summary>
    /// Deducts the raw count from the dictionary entry. A fully spent entry stays in the dictionary
    /// at 0 rather than being removed, and an id that was never recorded reports false.
    /// </summary>
    private static void MinusItemFromDic(PLAYER_ITEM_TYPE itemType, int itemId, int count, 
                                        bool showNotEnoughTips, FlowReason reason, Action<bool> callBack)
    {
        Dictionary<int, int> m_itemNumber = GDM.GameData.ItemData.m_itemNumber;
        int itemCnt = 0;

        if (m_itemNumber.TryGetValue(itemId, out itemCnt))
        {
            if (itemCnt >= count)
            {
                // Example: an entry of 5 and a count of 3 leave 2, and the call reports true.
                m_itemNumber[itemId] = itemCnt - count;
                if (callBack != null)
                {
                    GarfieldDsTrack.ItemFlow((int)itemType, itemId, m_itemNumber[itemId], count, reason);
                    callBack(true);
                }
            }
            else
            {
                if (!showNotEnoughTips)
                {
                    if (callBack != null)
                    {
                        callBack(false);
                    }
                }
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("There is not count for itemId = " + itemId, Log_Type.Error);

            if (callBack != null)
            {
                callBack(false);
            }
        }
    }

    /// <summary>
    /// 获取一个物品包里面的物品和数量
    /// </summary>
    public static Dictionary<int, int> GetItemsListByPrizeId(int prizeId)
    {
        // Only the first ConfigReward row with this id is used; no matching row gives an empty
        // dictionary. One dice roll is shared by every entry in the row, so repeated calls can
        // return different results.
        Dictionary<int, int> result = new Dictionary<int, int>();
        var allPrizes = ConfigReward.datas;
        for (int i = 0; i < allPrizes.Length;++i )
        {
            var prize = allPrizes[i];
            if (prize.RewardID == prizeId)
            {
                // Random.Range with int arguments excludes the upper bound, so dice is 0 to 9999.
                int dice = UnityEngine.Random.Range(0, 10000);
                // GetPro, GoodsId and GoodsNum are parallel lists separated by ';'. maxIndex caps
                // the loop at the shortest list, so extra entries in the longer lists are ignored.
                string[] getPro = prize.GetPro.Split(';');
                string[] goodsId = prize.GoodsId.Split(';');
                string[] goodsNum = prize.GoodsNum.Split(';');
                int[] goodsIdInt = Utils.ConvertStringArrayToIntArray(goodsId);
                int[] goodsNumInt = Utils.ConvertStringArrayToIntArray(goodsNum);
                int maxIndex = Math.Min(
                    Math.Min(getPro.Length, goodsId.Length),
                    goodsNum.Length);
                for (int index = 0; index < maxIndex; index++)
                {
                    string pro = getPro[index];
                    // Each probability is an inclusive "low-high" range. int.Parse throws on
                    // non-numeric text, and a piece that does not split into exactly two numbers
                    // is logged and skipped.
                    string[] proRange = pro.Split('-');
                    List<int> range = new List<int>();
                    for (int j = 0; j < proRange.Length; j++)
                    {
                        string proStr = proRange[j];
                        range.Add(int.Parse(proStr));
                    }
                    if (range.Count != 2)
                    {
                        GlobalConfig.MyDebugLog("Wrong config for the item Getprop in ConfigPrize...", Log_Type.Error);
                        continue;
                    }

                    // Every entry whose range contains the dice is granted, so overlapping ranges
                    // grant several items and gaps grant none. Example: GetPro "0-4999;5000-9999"
                    // with dice 7200 grants only the second entry.
                    if (dice >= range[0] && dice <= range[1])
                    {
                        ConfigItem item = ConfigItem.GetByKey(goodsIdInt[index]);
                        // Goods ids with no ConfigItem are skipped without a log.
                        if (item == null) continue;

                        //添加一个补偿逻辑 如果是钻石或者金币 就记录例如 X元可得8000钻石 但这充值的是4000钻石.那么应该补偿
                        if (item.ItemType == 1013)
                        {
                            // An item of either checked type also adds the literal amount under
                            // the literal key, summed with anything already stored there. This
                            // extra key is what can push the result's Count above 1.
                            if (result.ContainsKey(11001))
                            {
                                result[11001] += 50000;
                            }
                            else
                            {
                                result.Add(11001, 50000);
                            }
                        }
                        else if (item.ItemType == 1012)
                        {
                            if (result.ContainsKey(12001))
                            {
                                result[12001] += 200;
                            }
                            else
                            {
                                result.Add(12001, 200);
                            }
                        }

                        // Repeated goods ids within the rolled entries are summed into one key.
                        if (result.ContainsKey(goodsIdInt[index]))
                        {
                            result[goodsIdInt[index]] += goodsNumInt[index];
                        }
                        else
                        {
                            result.Add(goodsIdInt[index], goodsNumInt[index]);
                        }
                    }
                }
                // Stops after the first matching row, even if later rows share the id.
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// 根据计费点信息发送物品（这个接口的优势在于可以添加相应计费点的充值返利活动额外返还的钻石和金币）
    /// </summary>
    /// <param name="productInfo"></param>
    public static void AddItemsByProductInfo(ConfigProductInfo productInfo, FlowReason reason, bool showGetRewardDialog = false, Action kCallBack = null)
    {
        // A null productInfo does nothing.
        if (productInfo != null)
        {
            // With a positive rebate for the product's CostID, the bundle must roll to exactly one
            // entry, and the rebate is added to it: a roll of 600 with a rebate of 60 grants 660.
            // If the roll has more entries, only an error is logged and nothing is granted.
            int rewardNum = (int)RechargeRebateMgr.Instance.GetRewardNumByCostId(productInfo.CostID);
            if (rewardNum > 0)
            {
                var itemDic = GetItemsListByPrizeId(productInfo.RewardID);
                if (itemDic.Count == 1)
                {
                    KeyValuePair<int, int> kPair = itemDic.First();
                    itemDic[kPair.Key] += rewardNum;

                    // With the dialog, GainItemDialog receives the dictionary and kCallBack.
                    // Without it, the items are added directly and kCallBack runs afterwards.
                    if (showGetRewardDialog == true)
                    {
                        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(itemDic, reason, false, kCallBack);
                    }
                    else
                    {
                        AddItemsByPrizeId(itemDic, reason);
                        if (kCallBack != null)
                        {
                            kCallBack();
                        }
                    }
                }
                else
                {
                    GlobalConfig.MyDebugLog("充值返利活动配置的计费点应该是金币或者钻石的计费点!!", Log_Type.Error);
                }
            }
            else
            {
                // Without a rebate, the grant goes through the prize id, which rolls the bundle
                // itself.
                AddItemsByPrizeId(productInfo.RewardID, reason, showGetRewardDialog, kCallBack);
            }
        }
    }

    /// <summary>
    /// 根据奖励Id增加对应的奖励
    /// </summary>
    public static void AddItemsByPrizeId(int prizeId, FlowReason reason = FlowReason.UnKnow, bool showGetRewardDialog = false, Action kCallBack = null)
    {
        // The bundle is rolled once here, and that same roll is either shown in the dialog or
        // granted directly.
        var itemDic = GetItemsListByPrizeId(prizeId);

        if (showGetRewardDialog == true)
        {
            UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(itemDic,  reason, false, kCallBack);
        }
        else
        {
            AddItemsByPrizeId(itemDic, reason);
            if (kCallBack != null)
            {
                kCallBack();
            }
        }
    }

    public static void AddItemsByPrizeId(Dictionary<int, int> prizeList, FlowReason reason = FlowReason.UnKnow)
    {
        // Each entry goes through AddItem without a finish callback. Privilege items therefore
        // complete asynchronously after this returns, and entries with no config are logged and
        // skipped.
        foreach (var pair in prizeList)
        {
            AddItem(pair.Key, pair.Value, reason);
        }
    }

    /// <summary>
    /// 检查所属权视乎计费点里面的物品
    /// </summary>
    public static bool CheckOwnershipByConfigProduct(ConfigProductInfo pinfo, out int count)
    {
        // Reads GoodsId straight from the reward row without rolling, so every listed id is
        // checked regardless of its probability. A missing reward row returns true with count 0.
        count = 0;
        ConfigReward reward = ConfigReward.GetByKey(pinfo.RewardID);
        if (reward == null)
        {
            Debug.LogError(string.Format("没找到奖励ID为{0}的奖励设置", pinfo.RewardID.ToString()));
            return true;
        }

        List<int> itemIdList = null;
        if (!string.IsNullOrEmpty(reward.GoodsId))
        {
            // Empty or non-numeric pieces become id 0 instead of throwing.
            string[] idsStr = reward.GoodsId.Split(';');
            itemIdList = new List<int>(Array.ConvertAll(idsStr, (s) =>
            {
                if (string.IsNullOrEmpty(s))
                {
                    return 0;
                }

                int id = 0;
                return int.TryParse(s, out id) ? id : 0;
            }));
        }
        else
        {
            itemIdList = new List<int>();
        }

        List<int> ownedItemIdList;
        bool result = CheckOwnershipOnItemList(itemIdList, out ownedItemIdList);
        // count is the number of owned ids among the items the check counted, not the length of
        // the reward list.
        count = ownedItemIdList.Count;
        return result;
    }

    /// <summary>
    /// 检查是否已经拥有这些道具，如果是精灵，下面的逻辑是未解锁精灵则会返回未拥有
    /// </summary>
    public static bool CheckOwnershipOnItemList(List<int> itemIdList, out List<int> ownedItemIdList)
    {
        // A null or empty list returns true. An id with no config also returns true at once, and
        // the remaining ids are not checked.
        ownedItemIdList = new List<int>();
        if (itemIdList == null || itemIdList.Count < 1)
        {
            return true;
        }

        // Only the types handled in the switch are counted; items of any other type are ignored.
        int itemCount = 0;  //有多少种类型的道具 需要配置1->N 个月卡所以这里需要统计 多个道具的情况

        for (int i = 0; i < itemIdList.Count; i++)
        {
            //通过道具Id找到道具
            ConfigItem itemConfig = ConfigItem.GetByKey(itemIdList[i]);
            if (itemConfig == null)
            {
                Debug.LogError(string.Format("没找到道具ID为{0}的道具", itemIdList[i].ToString()));
                return true;
            }

            switch ((PLAYER_ITEM_TYPE)itemConfig.ItemType)
            {
                case PLAYER_ITEM_TYPE.HOME_ITEM: //家园物品
                    // Home items count only when the id's decimal text begins with "62", and such
                    // an item is owned when its saved count is positive.
                    if (itemConfig.ItemId.ToString().StartsWith("62"))
                    {
                        itemCount++;
                        if (PlayerItemManager.GetSavedDicItemCount(itemConfig.ItemId) > 0)
                        {
                            ownedItemIdList.Add(itemConfig.ItemId);
                        }
                    }
                    break;

                case PLAYER_ITEM_TYPE.ELF://精灵
                    //宠物未解锁
                    itemCount++;
                    // Characters and pets are checked by ItemValue. The privilege cases read the
                    // flags that AddItem sets when a purchase succeeds.
                    if (ElfMgr.IsUnLock(itemConfig.ItemValue))
                    {
                        ownedItemIdList.Add(itemConfig.ItemId);
                    }
                    break;

                case PLAYER_ITEM_TYPE.PrivilegeFreeReviveItemType://尊贵月卡类型检查

                    itemCount++;
                    if (GDM.GameData.isBuyFreeRevive)
                    {
                        ownedItemIdList.Add(itemConfig.ItemId);
                    }

                    break;

                case PLAYER_ITEM_TYPE.PrivilegeGetDiamondItemType:

                    itemCount++;
                    if (GDM.GameData.isBuyGetDiamond)
                    {
                        ownedItemIdList.Add(itemConfig.ItemId);
                    }

                    break;

                case PLAYER_ITEM_TYPE.PrivilegeGetGoldItemType:

                    itemCount++;
                    if (GDM.GameData.isBuyGetGold)
                    {
                        ownedItemIdList.Add(itemConfig.ItemId);
                    }
                    break;

                case PLAYER_ITEM_TYPE.PrivilegeResultDoubleGoldItemType:

                    itemCount++;
                    if (GDM.GameData.isBuyResultDoubleGold)
                    {
                        ownedItemIdList.Add(itemConfig.ItemId);
                    }
                    break;

                case PLAYER_ITEM_TYPE.PET:

                    itemCount++;
                    if (PetManager.Instance.isUnLockPet(itemConfig.ItemValue))
                    {
                        ownedItemIdList.Add(itemConfig.ItemId);
                    }
                    break;
            }
        }

        // When nothing was counted the result is false, so a list made only of ignored types is
        // never owned. Otherwise every counted item must be owned: two privilege cards with one
        // bought gives 1 >= 2, which is false.
        if (itemCount == 0)
        {
            return false;
        }

        return ownedItemIdList.Count >= itemCount;
    }


    /// <summary>
    /// 获取是否有足够的物品 如果传入id不存在, false result
    /// </summary>
    public static bool CheckHasEnoughResources(int itemId, int count)
    {
        // An unknown id returns false after logging.
        ConfigItem mItemData = getItemDataById(itemId);
        if (mItemData == null)
        {
            GlobalConfig.MyDebugLog("cannot find item config by item id = " + itemId, Log_Type.Error);
            return false;
        }

        count = Mathf.Abs(count);

        PLAYER_ITEM_TYPE mItemType = (PLAYER_ITEM_TYPE)mItemData.ItemType;

        switch (mItemType)
        {
            case PLAYER_ITEM_TYPE.BEAN:
            case PLAYER_ITEM_TYPE.DIAMOND:
                // The currency cost is scaled like a deduction: a count of 2 with an ItemValue of
                // 50 needs a balance of 100.
                int minusCount = count * mItemData.ItemValue;
                int curItemNum = getCurrentItemNumByType(mItemType);
                return curItemNum >= minusCount;
            case PLAYER_ITEM_TYPE.GAME_PROP:
            case PLAYER_ITEM_TYPE.PACKAGE:
            case PLAYER_ITEM_TYPE.PREWAR_ITEM:
            case PLAYER_ITEM_TYPE.IN_GAME_PROP:
            case PLAYER_ITEM_TYPE.HOME_ITEM:
            case PLAYER_ITEM_TYPE.DRESS:
                Dictionary<int, int> m_itemNumber = GDM.GameData.ItemData.m_itemNumber;
                int itemCnt = 0;
                // Dictionary goods compare the raw count, and an id that was never recorded is
                // false.
                if (m_itemNumber.TryGetValue(itemId, out itemCnt))
                {
                    return itemCnt >= count;
                }
                return false;
            // Other types always read as not enough, even if the player holds them.
            default:
                return false;
        }


    }
}

/*
 * Manages the player's elves on top of the static ElfData record: unlocking, levels, skins, dress,
 * selection and purchases, plus stat values derived from config tables. Unlock and level state
 * live in ElfData.unlockElfs, keyed by elf id. Most readers return a default (false, 1, 0 or null)
 * when that dictionary is null or the id is absent, and many writers persist through
 * GDM.SaveGameData. Stat getters combine a per-elf base row from ConfigElfInitData with a
 * per-level row found by GetUpLeveElfProperty, and GetLevel may first run the one-time rescale in
 * SetNewLevel. Purchases go through PlayerItemManager.MinusItem for item costs or
 * ThirdPaymentMgr.PurchaseProduct for paid products, and the level-up page helpers at the end fill
 * shared lists and typeProp for the UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ElfMgr
{
    #region  static variables

    /// <summary>
    /// Shared player elf record. Almost every method here dereferences it, so it must be assigned
    /// before they run. Its unlockElfs maps each elf id to that elf's ElfData.ElfStatus.
    /// </summary>
    public static ElfData ElfData = null;

    /// <summary>
    /// GetMaxLevelProductInfo matches this against ConfigProductInfo.CostID. It is a mutable public
    /// static, so changing it at runtime redirects that lookup.
    /// </summary>
    public static int Max_Level_ProductId = 1015;  //一键满级精灵的id

    /// <summary>
    /// GetPetMaxLevelProductInfo matches this against ConfigProductInfo.CostID in the same way.
    /// </summary>
    public static int Pet_Max_Level_ProductId = 1016;  //一键满级宠物的id

    public static int ONE_KEY_LEVEL_TO = 15;    //一键满级到

    /// <summary>
    /// Holds the caller callback of the latest BuyElf; a later BuyElf replaces it. It is cleared by
    /// whichever of the payment result or mNotifyBuyElfCallBack fires it first.
    /// </summary>
    private static Action<bool> mBuyElfCallBack;

    // Data of game spirits you need to reach   
    private static ConfigElfInitData mMaxLevelData;

    /// <summary>
    /// Built once, on the first paid elf reward, and reused afterwards. It reads mBuyElfCallBack
    /// only when invoked, so it targets whatever purchase is pending at that moment.
    /// </summary>
    private static Action mNotifyBuyElfCallBack;

    #endregion

    #region interface

    // determine whether a fairy is has been unlocked
    public static bool IsUnLock(int ElfId)
    {
        // A null dictionary means no elves are loaded, and it is treated as nothing unlocked.
        if (ElfData.unlockElfs == null)
        {
            return false;
        }

        return ElfData.unlockElfs.ContainsKey(ElfId);
    }

    // Unlock the fairy
    public static bool UnLock(int ElfId)
    {
        // Returns false when the data is missing or the elf is already unlocked, so an existing
        // status with its level and skins is never replaced.
        if (ElfData.unlockElfs == null)
        {
            return false;
        }

        if (ElfData.unlockElfs.ContainsKey(ElfId))
        {
            return false;
        }
        // A new status starts at level 1, holding all of the config skins and wearing the first
        // one. ConfigElfInitData must have a row for the id that lists at least one skin, or these
        // steps throw.
        ElfData.ElfStatus es = new ElfData.ElfStatus();
        es.ElfId = ElfId;
        es.lv = 1;
        ConfigElfInitData data = ConfigElfInitData.GetByKey(ElfId);
        es.skinList.AddRange(data.Skin);
        es.curSkin = es.skinList[0];
        // The status is added before the replay loop below because UnLockSkin only appends skins
        // for elves already in the dictionary. Without this order, UnLockSkin would just cache
        // each skin id again.
        ElfData.unlockElfs.Add(es.ElfId, es);
        //解锁之前已经解锁的皮肤
        for (int i = 0; i < GDM.GameData.UnLockedSkinId.Count; i++)
        {
            // Skin ids that UnLockSkin cached while this elf was locked are read here but not
            // removed from the list. A cached skin that is already among the config skins is
            // rejected by UnLockSkin with an error log.
            int skinId = GDM.GameData.UnLockedSkinId[i];
            ConfigElfSkin configSkin = ConfigElfSkin.GetByKey(skinId);
            if (configSkin != null && configSkin.ElfID == ElfId)
            {
                UnLockSkin(ElfId, skinId);
            }
        }

        // Sends two tracking events. The second reports level "1" under the same command id that
        // SetLevel uses for level changes. UnLock does not save by itself, so callers such as
        // BuyElf save afterwards.
        int commandId = 105;
        DsTrack.MyCustomEventFlow(commandId.ToString(), ElfId.ToString(), string.Empty);

        int commandId_1 = 108;
        DsTrack.MyCustomEventFlow(commandId_1.ToString(), ElfId.ToString(), "1");

        return true;
    }

    //get the basic attributes that the The fairy can reach on the specified level, the base attribute can be found in ConfigUpLeveElfProperty
    public static ConfigUpLeveElfProperty GetUpLeveElfProperty(int elfID, int lv)
    {
        ConfigUpLeveElfProperty data = null;
        // Scans every level row in turn. It returns null when no row matches the elf and the
        // clamped level, and the stat getters that use the result do not check for null.
        for (int i = 0; i < ConfigUpLeveElfProperty.datas.Length; i++)
        {
            ConfigUpLeveElfProperty conf = ConfigUpLeveElfProperty.datas[i];
            // Limited to the max LV of Tom cat currently 20
            if (lv > 20)
            {
                lv = 20;
            }

            if (conf.ElfID == elfID && conf.ElfLevel == lv)
            {
                return conf;
            }
        }
        return data;
    }

    /// <summary>
    /// 计算玩家使用本地数据刷新等级
    /// </summary>
    public static void SetNewLevel()
    {
        // Runs only once: after rescaling, the flag is cleared and saved, so later calls do
        // nothing.
        if (GDM.GameData.elfNewVersonFisrtLogin == true)
        {
            // Despite its name, the loop variable is the elf id key. Only the status objects are
            // modified, not the dictionary, so iterating over the keys stays valid.
            foreach (int lv in ElfData.unlockElfs.Keys)
            {
                ElfData.ElfStatus elfStatus = ElfData.unlockElfs[lv];
                //计算数据刷新
                elfStatus.lv = Mathf.Max(elfStatus.lv / 5, 1);
            }

            GDM.GameData.elfNewVersonFisrtLogin = false;
            GDM.SaveGameData();
        }
    }

   // get  fairy levels
    public static int GetLevel(int ElfId)
    {
        // Locked or unknown elves report level 1 instead of failing.
        if (ElfData.unlockElfs == null)
        {
            return 1;
        }

        if (ElfData.unlockElfs.ContainsKey(ElfId) == false)
        {
            return 1;
        }

        // The rescale runs before the read, so the first read after the flag is set already
        // returns the reduced level, and every other unlocked elf is rescaled at the same time.
        if (GDM.GameData.elfNewVersonFisrtLogin == true) // 第一次使用本地数据刷新精灵等级  且 只在第一次
        {
            SetNewLevel();
        }

        ElfData.ElfStatus es;
        ElfData.unlockElfs.TryGetValue(ElfId, out es);
        return es.lv;
    }

    /// <summary>
    /// 是否所有精灵都是满级的，以备出新的精灵，值雪雪精灵
    /// </summary>
    public static bool OwnAllMaxLevelElf(out int elfId)
    {
        // The first pass reports the first locked elf in config order. Only when every elf is
        // unlocked does the second pass look for the first one below its LevelLimit. elfId is 0
        // only when the method returns true.
        for (int i = 0; i < ConfigElfInitData.datas.Length; i++)
        {
            int itemElfId = ConfigElfInitData.datas[i].ElfId;

            if (!IsUnLock(itemElfId))
            {
                elfId = itemElfId;
                return false;
            }
        }

        for (int i = 0; i < ConfigElfInitData.datas.Length; i++)
        {
            int itemElfId = ConfigElfInitData.datas[i].ElfId;
            
            int itemLevel = GetLevel(itemElfId);

            if (itemLevel < ConfigElfInitData.datas[i].LevelLimit)
            {
                elfId = itemElfId;
                return false;
            }
        }

        elfId = 0;
        return true;
    }

    // Set the level of spirits
    public static void SetLevel(int ElfId, int lv)
    {
        // Locked or unknown elves are ignored without a log. The value is stored without checking
        // LevelLimit, and nothing is saved here, so ElfLevelUp and OnBuyMaxLevelFinish save
        // afterwards.
        if (ElfData.unlockElfs == null)
        {
            return;
        }

        if (ElfData.unlockElfs.ContainsKey(ElfId) == false)
        {
            return;
        }

        ElfData.unlockElfs[ElfId].lv = lv;

        int commandId = 108;
        DsTrack.MyCustomEventFlow(commandId.ToString(), ElfId.ToString(), lv.ToString());
    }

    // set the skin of the fairy
    public static void SetSkin(int ElfId, int skinId)
    {
        if (ElfData.unlockElfs == null)
        {
            return;
        }

        if (ElfData.unlockElfs.ContainsKey(ElfId) == false)
        {
            return;
        }

        // Stores any skin id without checking IsUnLockSkin, and saves the change at once.
        ElfData.unlockElfs[ElfId].curSkin = skinId;
        GDM.SaveGameData();
    }

    /// <summary>
    /// Searches by ItemID from the start of the skin table. It logs an error and returns null when
    /// no skin row carries that item id.
    /// </summary>
    public static ConfigElfSkin GetSkinConfigByItemId(int itemId)
    {
        ConfigElfSkin[] allSkins = ConfigElfSkin.datas;
        for (int i = 0; i < allSkins.Length; i++)
        {
            if (allSkins[i].ItemID == itemId)
            {
                return allSkins[i];
            }
        }

        GlobalConfig.MyDebugLog("There is not skin config for item id is : " + itemId, Log_Type.Error);
        return null;
    }

    // 是否已解锁皮肤
    public static bool IsUnLockSkin(int ElfId, int skin)
    {
        if (ElfData.unlockElfs == null)
        {
            return false;
        }

        if (ElfData.unlockElfs.ContainsKey(ElfId) == false)
        {
            return false;
        }

        List<int> skinList = ElfData.unlockElfs[ElfId].skinList;
        return skinList.Contains(skin);
    }

    // 解锁皮肤
    public static void UnLockSkin(int ElfId, int skin)
    {
        if (ElfData.unlockElfs == null)
        {
            GlobalConfig.MyDebugLog("There is not unlockElfs....", Log_Type.Error);
            return;
        }

        // The elf is not unlocked yet. The skin id is added to GameData.UnLockedSkinId once so
        // that UnLock can grant it later. The call still logs an error and returns, and nothing is
        // saved here.
        if (ElfData.unlockElfs.ContainsKey(ElfId) == false)
        {
            if (!GDM.GameData.UnLockedSkinId.Contains(skin))
            {
                //解锁不成功就把解锁的皮肤缓存起来
                GDM.GameData.UnLockedSkinId.Add(skin);

                //-----------这里小球吴邪的特殊情况------------
                if (skin.Equals(330052))
                {
                    // For this one skin id only, and only the first time it is cached, an open
                    // DragonBoatPanel is closed and the unlock page is opened for the elf and the
                    // skin.
                    if (UIMgr.IsPageActive(UIPage.DragonBoatPanel))
                    {
                        UIMgr.Get<DragonBoatPanel>(UIPage.DragonBoatPanel).Close();
                        UIMgr.Get<UnLockElfUI>(UIPage.UnLockElfPage).OpenElf(ElfId, skin);
                    }
                }
            }

            GlobalConfig.MyDebugLog(
                "have not unlocked elf id : " + ElfId + " , can not unlock skin...",
                Log_Type.Error);
            return;
        }

        List<int> skinList = ElfData.unlockElfs[ElfId].skinList;
        // A skin the elf already owns is rejected with an error log, and nothing is saved or
        // tracked.
        if (skinList.Contains(skin))
        {
            GlobalConfig.MyDebugLog(
                "The skin list of the elfId : " + ElfId + " doesn't contain the skin id : " + skin,
                Log_Type.Error);
            return;
        }

        // Only a newly added skin is saved and reported with a tracking event.
        skinList.Add(skin);
        GDM.SaveGameData();

        int commandId = 106;
        DsTrack.MyCustomEventFlow(commandId.ToString(), skin.ToString(), string.Empty);
    }

    // get the fairy id that is locked
    public static int GetRandomLockElfId()
    {
        // Collects every locked elf in config order and picks one uniformly. Random.Range with int
        // arguments excludes the upper bound, so index runs from 0 to Count-1. Returns -1 when
        // every elf is unlocked.
        List<int> lockElfIds = new List<int>();
        for (int i = 0; i < ConfigElfInitData.datas.Length; i++)
        {
            if (!IsUnLock(ConfigElfInitData.datas[i].ElfId))
            {
                lockElfIds.Add(ConfigElfInitData.datas[i].ElfId);
            }
        }

        if (lockElfIds.Count == 0)
        {
            return -1;
        }
        int index = UnityEngine.Random.Range(0, lockElfIds.Count);
        return lockElfIds[index];
    }

    /// <summary>
    /// 根据小精灵ID 查询真实的道具ID
    /// </summary>
    /// <param name="elfId"></param>
    /// <returns></returns>
    public static int GetItemIdByElfId(int elfId)
    {
        // Returns the first item row of type ELF whose ItemValue equals the elf id, or 0 when none
        // matches.
        for (int i = 0; i < ConfigItem.datas.Length; i++)
        {
            if (ConfigItem.datas[i].ItemType == (int)PLAYER_ITEM_TYPE.ELF &&
                ConfigItem.datas[i].ItemValue == elfId)
            {
                return ConfigItem.datas[i].ItemId;
            }
        }

        return 0;
    }

    /// <summary>
    /// 根据皮肤ID 获取 道具 ID
    /// </summary>
    /// <param name="skinId"></param>
    /// <returns></returns>
    public static int GetItemIdBySkinId(int skinId)
    {
        for (int i = 0; i < ConfigItem.datas.Length; i++)
        {
            // ItemMode holds the skin id as text. Because of the short-circuit &&, only ELF_SKIN
            // rows are parsed, but a non-numeric ItemMode on such a row throws FormatException.
            // Returns 0 when no row matches.
            if (ConfigItem.datas[i].ItemType == (int)PLAYER_ITEM_TYPE.ELF_SKIN &&
                int.Parse(ConfigItem.datas[i].ItemMode) == skinId)
            {
                return ConfigItem.datas[i].ItemId;
            }
        }

        return 0;
    }

    // get the status of the fairy
    public static ElfData.ElfStatus GetElfStatus(int ElfId)
    {
        // Unlike IsUnLock, both misses log an error before returning null. Callers such as
        // GetBeanPlusOnDress and GetDressID therefore log an error for every locked elf they
        // query.
        if (ElfData.unlockElfs == null)
        {
            GlobalConfig.MyDebugLog("There is not unlockElf...", Log_Type.Error);
            return null;
        }

        if (ElfData.unlockElfs.ContainsKey(ElfId) == false)
        {
            GlobalConfig.MyDebugLog(
                "The unLock list doesn't contain the elf : " + ElfId,
                Log_Type.Error);
            return null;
        }

        ElfData.ElfStatus es;
        ElfData.unlockElfs.TryGetValue(ElfId, out es);
        return es;
    }

    // get the status of the selected fairy
    public static ElfData.ElfStatus GetElfStatus()
    {
        // Uses ElfData.selectedElfId and returns null, with an error log, when the selected elf is
        // not unlocked.
        return GetElfStatus(ElfData.selectedElfId);
    }

    // A button to the Game Spirit level
    // elfID  The ID of game spirits
    // callback A callback
    public static void ElfLevelUp(int elfID, Action<bool> callback)
    {
        // Check whether there were the spirit  
        ConfigElfInitData data = ConfigElfInitData.GetByKey(elfID);
        // Each failed check calls callback(false) and stops. The callback is invoked here without
        // a null check, so it must not be null.
        if (data == null)
        {
            GlobalConfig.MyDebugLog("没有找到精灵数据！", Log_Type.Error);
            callback(false);
            return;
        }

        // Check whether it was not installed  
        if (!IsUnLock(data.ElfId))
        {
            GlobalConfig.MyDebugLog("精灵没有解锁！", Log_Type.Error);
            callback(false);
            return;
        }

        // Check whether it was full 
        int lv = GetLevel(data.ElfId);
        if (lv >= data.LevelLimit)
        {
            GlobalConfig.MyDebugLog("已经是最高等级！", Log_Type.Error);
            callback(false);
            return;
        }

        // Elves decided to get to the next level 
        lv++;

        // Game Spirits upgrade properties of the next level  
        ConfigUpLeveElfProperty nextLevelUpData = GetUpLeveElfProperty(data.ElfId, lv);

        // Reduce the number of resources requiredd by the upgrade 
        PlayerItemManager.MinusItem(nextLevelUpData.CostId, nextLevelUpData.CostValue, true, false, FlowReason.UpgradeRole, obj =>
        {
            // Successfully reduced the resources required to upgrade
            if (obj)
            {
                // Set the level of spirits
                SetLevel(data.ElfId, lv);

                // Recording daily activity
                DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Level_Up_Elf, 1);
                // The caller hears true before the three saves run. The level is already set by
                // then, so GetLevel inside the callback sees the new value.
                callback(true);
                GDM.SaveGameData();
                GDM.SaveDailyQuestData();
                GDM.SaveWeeklyQuestData();

                //埋点
                // 如果升级消耗金豆，E3打2
                GarfieldDsTrack.CustomEventFlow("role_upgrade_click", data.ElfId.ToString(), nextLevelUpData.CostId != 12001 ? "1" : "2", nextLevelUpData.CostValue.ToString());
                AudioManager.Instance.PlayGameEffectsMusic(Sound.Upgrade);
            }
            else
            {
                // When the deduction fails, the level stays unchanged and the caller gets false.
                GlobalConfig.MyDebugLog("资源不足！", Log_Type.Error);
                callback(false);
            }
        }, COMMERCIAL_BUY_SCENE.Elf_LevelUp_Not_Enough);
    }

    // Purchase a fairy by its id
    public static void BuyElfById(int elfId, Action<bool> callBack, FlowReason reason)
    {
        // A direct pass-through to BuyElf, with the same behaviour and callback rules.
        BuyElf(elfId, callBack, reason);
    }

    // Purchase a fairy method
    // elfID Game Spirits of the ID
    public static void BuyElf(int elfID, Action<bool> callBack, FlowReason reason)
    {
        // Check whether it could find the game spirits  
        ConfigElfInitData data = ConfigElfInitData.GetByKey(elfID);
        // Unlike ElfLevelUp, every exit here checks callBack for null, so passing null is allowed.
        if (data == null)
        {
            GlobalConfig.MyDebugLog("没有找到精灵数据！", Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        // Check whether it was installed before 
        if (IsUnLock(data.ElfId))
        {
            GlobalConfig.MyDebugLog("精灵已经解锁！", Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }
        // The callback is cached before branching, so only the latest BuyElf is remembered. The
        // item-cost branch calls callBack directly and leaves this field set.
        mBuyElfCallBack = callBack;
        // If it needed to buy the elf for rmb
        if (data.UnlockID == 13001)
        {
            // Get the id of the fairy goods
            int shopId = ShopMgr.GetShopIdByElfId(data.ElfId);

            // Get the configured data of purchasing a fairy
            ConfigShop kShopItemData = ConfigShop.GetByKey(shopId);
            if (kShopItemData == null)
            {
                Debug.LogError("kShopItemData is null ,shopID:" + shopId);
                if (callBack != null)
                {
                    callBack(false);
                }
                return;
            }

            // Purchase-restricted goods end with false before any dialog or payment.
            if (ShopMgr.ShopData.IsPurchaseRestricted(kShopItemData.GoodsId, GameEnum.PrivilegeIDType.Goods))
            {
                if (callBack != null)
                {
                    callBack(false);
                }
                return;
            }

            // Gets elf goods purchase configuration
            int buyElfData = kShopItemData.CodeIndex;

            // Get the elf product data
            ConfigProductInfo kShopItemProductInfo = ConfigProductInfo.GetByKey(buyElfData);
            // When the product row is missing, no payment starts and the caller gets false.
            if (kShopItemProductInfo != null)
            {
                // Runs with true on confirm. A declined dialog passes false, the caller gets false
                // without any payment, and the cached mBuyElfCallBack stays set.
                Action<bool> okCallback = (obj) =>
                {
                    if (obj)
                    {
                        string productId = kShopItemProductInfo.ProductId;
                        ThirdPaymentMgr.PurchaseProduct(kShopItemProductInfo, success =>
                        {
                            // The reward and the purchase record are applied only on success. The
                            // money flow logs the price rounded up and negated, so a CostPrice of
                            // 6.5 is logged as -7.
                            if (success)
                            {
                                // 消费 
                                GarfieldDsTrack.MoneyFlow(0, -Mathf.CeilToInt(kShopItemProductInfo.CostPrice),
                                    reason, 13001);
                                // 添加奖品
                                AddPrizeByProductId(kShopItemProductInfo, reason);
                                // 记录购买
                                ShopMgr.ShopData.RecordProductIDPurchase(kShopItemProductInfo.CostID);
                            }

                            // This step is also reached on failure, so a failed payment reports
                            // false through the cached callback.
                            Action<bool> buyCallBack = mBuyElfCallBack;
                            mBuyElfCallBack = null;
                            if (buyCallBack != null)
                            {
                                // The cached callback is cleared before it runs, so whichever of
                                // this call and mNotifyBuyElfCallBack comes first is the only one
                                // that notifies.
                                buyCallBack(success);
                            }
                        }, 100001, 100);
                    }
                    else if (callBack != null)
                    {
                        callBack(false);
                    }
                };

                // The confirm dialog is shown only when PushGiftManager asks for it for this
                // CostID; otherwise payment starts at once.
                if (PushGiftManager.Instance.ShouldShowConfirmDialogByProductId(kShopItemProductInfo.CostID))
                {
                    UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).OpenDialog(
                        kShopItemProductInfo.CostPrice.ToString(),
                        "购买" + kShopItemProductInfo.CostName + "?",
                        "消费提示",
                        "购买",
                        "取消",
                        okCallback);
                }
                else
                {
                    okCallback(true);
                }


                // Sent right after the dialog opens or payment starts, whatever the outcome. It
                // reports the Everyday_Dress_Opoen scene, not the reason passed in.
                int hunterFlag = 119;
                DsTrack.MyCustomEventFlow(        hunterFlag.ToString(), ((int)COMMERCIAL_BUY_SCENE.Everyday_Dress_Opoen).ToString(),
                                                kShopItemProductInfo.CostID.ToString(),  kShopItemProductInfo.CostPrice.ToString());
            }
            else if (callBack != null)
            {
                callBack(false);
            }
        }
        // no needed to buy for rmb
        else
        {
            // Item-cost path: resources are deducted first, and the elf is unlocked and saved only
            // if that succeeds. callBack receives the same result, including when the deduction
            // fails.
            PlayerItemManager.MinusItem(data.UnlockID, data.UnlockValue, true, false, FlowReason.BuyCharacter, obj =>
            {
                if (obj)
                {
                    // unlock the fairy
                    UnLock(data.ElfId);
                    GDM.SaveGameData();
                }
                else
                {
                    GlobalConfig.MyDebugLog("资源不足！", Log_Type.Error);
                }

                if (callBack != null)
                {
                    callBack(obj);
                }
            }, COMMERCIAL_BUY_SCENE.Buy_Character_Not_Enough);
        }
    }

    private static void AddPrizeByProductId(ConfigProductInfo kConfigProductInfo, FlowReason reason)
    {
        // The product info, the reason and a true flag go straight to AddItemsByProductInfo
        // together with the shared notifier.
        ConfigProductInfo configById = kConfigProductInfo;
        FlowReason flowReason = reason;
        bool flag = true;
        // The notifier is created only once, and later purchases reuse the same delegate.
        if (mNotifyBuyElfCallBack == null)
        {
            mNotifyBuyElfCallBack = delegate
            {
                Action<bool> buyCallBack = mBuyElfCallBack;
                mBuyElfCallBack = null;
                if (buyCallBack != null)
                {
                    buyCallBack(true);
                }
            };
        }
        PlayerItemManager.AddItemsByProductInfo(configById, flowReason, flag, mNotifyBuyElfCallBack);
    }

    /// <summary>
    /// 获取满级产品
    /// </summary>
    /// <returns></returns>
    public static ConfigProductInfo GetMaxLevelProductInfo()
    {
        // Returns the first product row whose CostID equals Max_Level_ProductId, or null.
        // ElfMaxLevel turns a null result into false.
        ConfigProductInfo productInfo = null;
        for (int i = 0; i < ConfigProductInfo.datas.Length; i++)
        {
            ConfigProductInfo itemKey = ConfigProductInfo.datas[i];
            if (itemKey.CostID == Max_Level_ProductId)
            {
                productInfo = itemKey;
                break;
            }
        }

        return productInfo;
    }


    /// <summary>
    /// 获取满级产品
    /// </summary>
    /// <returns></returns>
    public static ConfigProductInfo GetPetMaxLevelProductInfo()
    {
        // Same search as GetMaxLevelProductInfo, keyed by Pet_Max_Level_ProductId; returns null
        // when no row matches.
        ConfigProductInfo productInfo = null;
        for (int i = 0; i < ConfigProductInfo.datas.Length; i++)
        {
            ConfigProductInfo itemKey = ConfigProductInfo.datas[i];
            if (itemKey.CostID == Pet_Max_Level_ProductId)
            {
                productInfo = itemKey;
                break;
            }
        }

        return productInfo;
    }




    public static int GetMaxLevel(int eldId)
    {
        // Falls back to 30 when the elf has no config row.
        ConfigElfInitData maxLevelData = ConfigElfInitData.GetByKey(eldId);
        if(maxLevelData != null)
        {
            return maxLevelData.LevelLimit;
        }

        return 30;
    }


    // A show of hands to buy to the max rank a game spirits;
    // elfID Game Spirits of the ID
    // callBack Called with the result of the purchase
    // commercialBuyScene The start of the consumption scene. For statistical 
    public static void ShowConfirmElfMaxLevel(int elfID, Action<bool> callBack, COMMERCIAL_BUY_SCENE commercialBuyScene)
    {
        // A direct pass-through to ElfMaxLevel; any confirmation comes from ElfMaxLevel itself.
        ElfMaxLevel(elfID, callBack, commercialBuyScene);
    }

    // Purchase a fairy full grade method
    // elfID Game Spirits of the ID
    // callBack Called with the result of the purchase
    // commercialBuyScene The start of the consumption scene. For statistical 
    public static void ElfMaxLevel(int elfID, Action<bool> callBack, COMMERCIAL_BUY_SCENE commercialBuyScene)
    {
        // Check whether it could find the game spirits  
        mMaxLevelData = ConfigElfInitData.GetByKey(elfID);
        // The config row is kept in the static mMaxLevelData, and each call overwrites it.
        if (mMaxLevelData == null)
        {
            GlobalConfig.MyDebugLog("没有找到精灵数据！", Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        // Check whether it was not installed  
        if (IsUnLock(mMaxLevelData.ElfId) == false)
        {
            GlobalConfig.MyDebugLog("精灵没有解锁！", Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        // Get full grade products 
        ConfigProductInfo kLatestProduct = GetMaxLevelProductInfo();
        // If the one-key max-level product is missing, the caller gets false and no payment
        // starts.
        if (kLatestProduct == null)
        {
            GlobalConfig.MyDebugLog("没有找到一键满级产品！", Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        // This local copy is the one the payment closure captures, so a later ElfMaxLevel that
        // overwrites mMaxLevelData cannot change which elf this purchase levels.
        ConfigElfInitData maxLevelData = mMaxLevelData;

        // When the dialog passes false, the caller gets false. When it passes true, the payment
        // runs and callBack receives its result after any level change.
        Action<bool> okCallback = (obj) =>
        {
            if (obj)
            {
                string productId = kLatestProduct.ProductId;
                ThirdPaymentMgr.PurchaseProduct(kLatestProduct, success =>
                {
                    if (success)
                    {
                        // The level is raised and saved before the 120 event and before callBack
                        // runs.
                        OnBuyMaxLevelFinish(maxLevelData);

                        int hunterFlag = 120;
                        DsTrack.MyCustomEventFlow(hunterFlag.ToString(), ((int)commercialBuyScene).ToString(),
                                                        kLatestProduct.CostID.ToString(), kLatestProduct.CostPrice.ToString());
                    }

                    if (callBack != null)
                    {
                        callBack(success);
                    }
                }, 100001, 100);
            }
            else if (callBack != null)
            {
                callBack(false);
            }
        };

        // Is there a network？
        if (!NetworkUtils.NetworkAvailable()
            && SkyNet.HasSimCard() == false)
        {
            // Blocks only when there is neither a network nor a SIM card; with either one the
            // purchase goes on. The caller gets false after the notice opens.
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定");
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        string content;


        // With the switch on, the player must confirm through a yes/no dialog showing the price.
        // With it off, payment starts without asking.
        if (PublicSwitch.Instance.IsSwitchOpen(SwitchType.Bug2OK))
        {
            // Determine whether the purchase
            content = "是否确认要花费"
                      + kLatestProduct.CostPrice
                      + "元购买一键满级?";

            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenYesNo(
                content,
                "消费提示",
                "购买",
                "取消",
                okCallback);


        }
        else
        {
            okCallback(true);
        }

        // Sent once the dialog is open or payment has started, before the player answers or the
        // payment finishes. Event 120 above marks only a successful payment.
        int hunterCommonEventId = 119;
        DsTrack.MyCustomEventFlow(hunterCommonEventId.ToString(), ((int)commercialBuyScene).ToString(), kLatestProduct.CostID.ToString(), kLatestProduct.CostPrice.ToString());
    }

    // Execute upgrade click success callback
    // data Game Spirits properties

    private static void OnBuyMaxLevelFinish(ConfigElfInitData data)
    {
        // How many levels the elves rebuilt  
        int oldLevel = GetLevel(data.ElfId);

        // Set the level of spirits
        SetLevel(data.ElfId, data.LevelLimit);

        // Recording daily activity
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Level_Up_Elf, data.LevelLimit - oldLevel);
        // Quest progress counts the levels gained because the old level is read before SetLevel.
        // For example, going from level 7 to a LevelLimit of 20 adds 13, and an elf already at its
        // limit adds 0.
        GDM.SaveGameData();
        GDM.SaveDailyQuestData();
        GDM.SaveWeeklyQuestData();
        AudioManager.Instance.PlayGameEffectsMusic(Sound.Upgrade);
    }

    // elfIndex Elves Index
    // skinId skin id
    public static void SelectElf(int elfIndex, int skinId)
    {
        // elfIndex is a position in ConfigElfInitData.datas, not an elf id. An out-of-range index
        // throws before the null check is reached.
        ConfigElfInitData data = ConfigElfInitData.datas[elfIndex];
        if (data == null)
        {
            GlobalConfig.MyDebugLog("没有找到精灵数据！", Log_Type.Error);
            return;
        }

        if (IsUnLock(data.ElfId) == false)
        {
            GlobalConfig.MyDebugLog("精灵没有解锁！", Log_Type.Error);
            return;
        }
        ElfData.ElfStatus es = GetElfStatus(data.ElfId);
        // The skin is set without checking IsUnLockSkin. It is persisted by the save in
        // SelectElfByElfId.
        es.curSkin = skinId;
        SelectElfByElfId(data.ElfId);
    }

    // elfId Elves Id
    public static void SelectElfByElfId(int elfId)
    {
        // Only sets the id and saves; locked or unknown ids are not rejected here.
        ElfData.selectedElfId = elfId;
        GDM.SaveGameData();
    }

    // get the attach power of the fairy
    public static int GetAttack(int ElfId = 0)
    {
        // An id of 0 means the currently selected elf, the same convention the other stat getters
        // below use.
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        int level = GetLevel(ElfId);
        return GetAttackByLevel(ElfId, level);
    }

    public static int GetAttackByLevel(int ElfId, int lv)
    {
        // Multiplies the level row's AttackPercent by BasicAttack and truncates toward zero, so
        // 1.5 * 33 = 49.5 gives 49. A missing config row or level row throws.
        ConfigElfInitData conf = ConfigElfInitData.GetByKey(ElfId);

        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);
        float tmp = upProp.AttackPercent * conf.BasicAttack;
        return (int)tmp;
    }

    /// <summary>
    /// 绣着骷髅头的皮肤提供无敌时间
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static float GetSuperTimePlus(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        int level = GetLevel(ElfId);
        return GetSuperTimeByLevelPlus(ElfId, level);
    }

    public static float GetSuperTimeByLevelPlus(int ElfId, int lv)
    {
        // Additive, not scaled: the base SuperTime plus the level row's SuperTime, e.g. 2 + 0.5 =
        // 2.5.
        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);


        return upProp.SuperTime + configData.SuperTime;
    }

    /// <summary>
    /// Gets the specified number of spirits' lives
    /// </summary>
    /// <param name="ElfId">Elf identifier.</param>
    public static int GetLive(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        int level = GetLevel(ElfId);
        return GetLiveByLevel(ElfId, level);
    }

    /// <summary>
    /// 获取生命
    /// </summary>
    /// <param name="ElfId"></param>
    /// <param name="lv"></param>
    /// <returns></returns>
    public static int GetLiveByLevel(int ElfId, int lv)
    {
        // Uses the same scaling as GetAttackByLevel: 0.5 * 25 = 12.5 truncates to 12.
        ConfigElfInitData conf = ConfigElfInitData.GetByKey(ElfId);

        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);
        float tmp = upProp.LivePercent * conf.BasicLive;
        return (int)tmp;
    }

    // Bean bonus of the fairy at its current level
    public static float GetBeanPlus(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        int level = GetLevel(ElfId);
        return GetBeanPlusByLevel(ElfId, level);
    }

    public static float GetBeanPlusByLevel(int ElfId, int lv)
    {
        // Above level 20 this returns the constant 20, not a scaled bean value. At 20 or below it
        // returns BeanPercent * BasicBean, e.g. 1.5 * 4 = 6.
        if (lv > 20)
        {
            return 20;
        }

        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);
        float tmp = upProp.BeanPercent * configData.BasicBean;
        return tmp;
    }

    // In side the skin of the function of self additional beans
    public static float GetBeanPlusOnDress(int elfId)
    {
        // Nonzero only for an unlocked elf whose special skill is of type CoinPlus. A locked elf
        // also logs an error through GetElfStatus.
        int skillType = (int)ENUM_DRESS_SKILL_TYPE.CoinPlus;
        float plusBean = 0;

        ElfData.ElfStatus status = GetElfStatus(elfId);
        if (status != null)
        {
            ConfigElfInitData configData = ConfigElfInitData.GetByKey(elfId);
            if (configData != null)
            {
                ConfigSkill skill = ConfigSkill.GetByKey(configData.SpecialSkillId);
                if (skill != null && skill.SkillType == skillType)
                {
                    plusBean = skill.SkillNum;
                }
            }
        }

        return plusBean;
    }

    /// <summary>
    /// 对金豆和银豆都会作用
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static float GetPointPlus(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        int level = GetLevel(ElfId);
        return GetPointPlusByLevel(ElfId, level);
    }

    public static float GetPointPlusByLevel(int ElfId, int lv)
    {
        // Follows the same rule as GetBeanPlusByLevel: the constant 20 above level 20, otherwise
        // PointPercent * BasicPoint.
        if (lv > 20)
        {
            return 20;
        }

        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);
        float tmp = upProp.PointPercent * configData.BasicPoint;
        return tmp;
    }

    /// <summary>
    /// 白色套装提高分数
    /// </summary>
    /// <param name="elfId"></param>
    /// <returns></returns>
    public static float GetPointPlusOnDress(int elfId)
    {
        // Uses the same checks as GetBeanPlusOnDress, but with skill type PointPlus.
        int skillType = (int)ENUM_DRESS_SKILL_TYPE.PointPlus;
        float plusPointPercent = 0;

        ElfData.ElfStatus status = GetElfStatus(elfId);
        if (status != null)
        {
            ConfigElfInitData configData = ConfigElfInitData.GetByKey(elfId);
            if (configData != null)
            {
                ConfigSkill skill = ConfigSkill.GetByKey(configData.SpecialSkillId);
                if (skill != null && skill.SkillType == skillType)
                {
                    plusPointPercent = skill.SkillNum;
                }
            }
        }

        return plusPointPercent;
    }

    /// <summary>
    /// 获取毛线时长(精灵等级 + 宠物等级)
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static float GetMagnetTime(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        // The pet bonus is added only when the pet manager reports ready and a pet is present;
        // otherwise the elf value stands alone.
        float petPlusTime = 0;
        if (PetManager.Instance.IsInitOK())
        {
            if (PetManager.Instance.CurrentPet.PetState != BasePet.PET_STATE.No_Pet)
            {
                petPlusTime = PetManager.Instance.CurrentPet.Pet.MagnetTime;
            }
        }

        return GetMagnetTimeByLevel(ElfId, GetLevel(ElfId)) + petPlusTime;
    }

    /// <summary>
    /// 毛线时长,精灵等级
    /// </summary>
    /// <returns>The magnet time by level.</returns>
    /// <param name="ElfId">Elf identifier.</param>
    public static float GetMagnetTimeByLevel(int ElfId, int lv)
    {
        // The base MagnetTime plus the level row's increase, e.g. 5 + 1.5 = 6.5.
        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        //等级属性
        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);


        return configData.MagnetTime + upProp.MagnetTimeIncrease;
    }

    /// <summary>
    /// 获取复活次数(套装加成)
    /// </summary>
    /// <param name="ElfId">Elf identifier.</param>
    public static int GetReviveTimeByDress(int ElfId)
    {
        // No unlock check: any configured elf with a Revive special skill reports its SkillNum
        // truncated to int, otherwise 0.
        int reviveTimes = 0;

        ConfigElfInitData data = ConfigElfInitData.GetByKey(ElfId);
        if (data != null)
        {
            ConfigSkill skill = ConfigSkill.GetByKey(data.SpecialSkillId);
            if (skill != null && skill.SkillType == (int)ENUM_DRESS_SKILL_TYPE.Revive)
            {
                reviveTimes = (int)skill.SkillNum;
            }
        }

        return reviveTimes;
    }

    /// <summary>
    /// 是否会触发装备"绣着骷髅头"加成时的飞行
    /// </summary>
    public static bool IsTriggerSuperFlyPreWar()
    {
        // Checks only the selected elf, and only for a SuperFly special skill.
        int elfId = ElfData.selectedElfId;
        ConfigElfInitData configData = ConfigElfInitData.GetByKey(elfId);

        if (configData != null)
        {
            ConfigSkill skill = ConfigSkill.GetByKey(configData.SpecialSkillId);
            if (skill != null && skill.SkillType == (int)ENUM_DRESS_SKILL_TYPE.SuperFly)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 获取精灵的着装ID
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static int GetDressID(int ElfId = 0)
    {
        // Returns 0 when the elf is not unlocked (GetElfStatus then logs an error) or wears no
        // dress.
        int dressId = 0;
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        ElfData.ElfStatus status = GetElfStatus(ElfId);
        if (status != null)
        {
            dressId = status.dressId;
        }

        return dressId;
    }


    /// <summary>
    /// 头盔飞行时长(精灵等级)
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static float GetHelmetTime(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        float petPlusTime = 0;
        if (PetManager.Instance.IsInitOK())
        {
            if (PetManager.Instance.CurrentPet.PetState != BasePet.PET_STATE.No_Pet)
            {
                petPlusTime = PetManager.Instance.CurrentPet.Pet.HelmetTime;
            }
        }

        return GetHelmetTimeByLevel(ElfId, GetLevel(ElfId));
    }

    /// <summary>
    /// 头盔时长,精灵等级
    /// </summary>
    /// <returns>The helmet time by level.</returns>
    /// <param name="ElfId">Elf identifier.</param>
    public static float GetHelmetTimeByLevel(int ElfId, int lv)
    {
        // The base HelmetTime plus the level row's HelmetTimeIncrease.
        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        //等级属性
        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);


        return configData.HelmetTime + upProp.HelmetTimeIncrease;
    }

    /// <summary>
    /// 飞行时长(精灵等级 + 宠物等级)
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static float GetFlightTime(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        // Adds the current pet's FlightTime whenever CurrentPet reports a pet.
        float petPlusTime = 0;
        if (PetManager.Instance.CurrentPet.PetState != BasePet.PET_STATE.No_Pet)
        {
            petPlusTime = PetManager.Instance.CurrentPet.Pet.FlightTime;
        }

        return GetFlightTimeByLevel(ElfId, GetLevel(ElfId)) + petPlusTime;
    }

    /// <summary>
    /// 飞行时长,精灵等级
    /// </summary>
    /// <returns>The flight time by level.</returns>
    /// <param name="ElfId">Elf identifier.</param>
    public static float GetFlightTimeByLevel(int ElfId, int lv)
    {
        // The base FlightTime plus the level row's increase, following the same pattern as
        // GetMagnetTimeByLevel.
        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        //等级属性
        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);


        return configData.FlightTime + upProp.FlightTimeIncrease;
    }

    /// <summary>
    /// 双倍金豆时长(精灵等级 + 宠物等级)
    /// </summary>
    /// <param name="ElfId"></param>
    /// <returns></returns>
    public static float GetDoubleCoinTime(int ElfId = 0)
    {
        if (ElfId == 0)
        {
            ElfId = ElfData.selectedElfId;
        }

        // Adds the current pet's DoubleCoinTime whenever CurrentPet reports a pet.
        float petPlusTime = 0;
        if (PetManager.Instance.CurrentPet.PetState != BasePet.PET_STATE.No_Pet)
        {
            petPlusTime = PetManager.Instance.CurrentPet.Pet.DoubleCoinTime;
        }

        return GetDoubleCoinTimeByLevel(ElfId, GetLevel(ElfId)) + petPlusTime;
    }

    /// <summary>
    /// 双倍金豆时长,精灵等级
    /// </summary>
    /// <returns>The double coin time by level.</returns>
    /// <param name="ElfId">Elf identifier.</param>
    public static float GetDoubleCoinTimeByLevel(int ElfId, int lv)
    {
        ConfigElfInitData configData = ConfigElfInitData.GetByKey(ElfId);

        //等级属性
        ConfigUpLeveElfProperty upProp = GetUpLeveElfProperty(ElfId, lv);


        // The base DoubleCoinTime plus the level row's DoubleCoinTimeIncrease.
        return configData.DoubleCoinTime + upProp.DoubleCoinTimeIncrease;
    }

    #endregion

    // 着装技能类型
    private enum ENUM_DRESS_SKILL_TYPE
    {
        /// <summary>
        /// These values are compared as ints with ConfigSkill.SkillType.
        /// </summary>
        CoinPlus = 1,       // 金币加成
        SuperFly = 2,       // 强力助推
        Revive = 3,         // 额外复活
        PointPlus = 4       // 额外点券加成(胖味胖味)
    }

    #region Pet system

    /// <summary>
    /// 获取精灵在总列表中的位置索引
    /// </summary>
    /// <param name="elfId">精灵ID</param>
    /// <returns></returns>
    public static int IndexOf(int elfId)
    {
        // Returns the position in ConfigElfInitData.datas. An unknown id also returns 0, the same
        // value as the first entry.
        for (int i = 0; i < ConfigElfInitData.datas.Length; i++)
        {
            ConfigElfInitData elfData = ConfigElfInitData.datas[i];
            if (elfId == elfData.ElfId)
            {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// 获取下一个没解锁的精灵ID
    /// </summary>
    /// <returns></returns>
    public static int GetNextLockedElfId()
    {
        ConfigElfInitData elfData = null;
        // Scans from the end, so among locked elves with UnlockID 13001, the one latest in config
        // order is returned. Returns -1 when there is none.
        for (int i = ConfigElfInitData.datas.Length - 1; i >= 0; i--)
        {
            elfData = ConfigElfInitData.datas[i];

            // 已经解锁的切外观不包括到时间开启的精灵
            if (!IsUnLock(elfData.ElfId) && elfData.UnlockID == 13001)
            {
                return elfData.ElfId;
            }
        }

        return -1;
    }

    /// <summary>
    /// 精灵可以升级么？
    /// </summary>
    /// <returns><c>true</c>, if up able was lved, <c>false</c> otherwise.</returns>
    public static bool LvUpAble()
    {
        ElfData.ElfStatus status;
        // Reads status.lv directly instead of calling GetLevel, so the one-time rescale is not
        // triggered here. Returns true as soon as one unlocked elf below its limit has enough of
        // the next level's cost item.
        foreach (KeyValuePair<int, ElfData.ElfStatus> item in ElfData.unlockElfs)
        {
            status = item.Value;
            ConfigElfInitData data = ConfigElfInitData.GetByKey(status.ElfId);
            if (status.lv >= data.LevelLimit)
            {
                continue;
            }

            ConfigUpLeveElfProperty nextLevelData = GetUpLeveElfProperty(data.ElfId, status.lv + 1);
            int has = PlayerItemManager.getItemNumById(nextLevelData.CostId);
            if (has >= nextLevelData.CostValue)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 指定精灵可以升级么？
    /// </summary>
    /// <returns><c>true</c>, if up able was lved, <c>false</c> otherwise.</returns>
    public static bool LvUpAble(int elfId)
    {
        // Applies the same test to one elf; locked elves and elves at their LevelLimit report
        // false.
        if (!IsUnLock(elfId))
        {
            return false;
        }

        int lv = GetLevel(elfId);
        ConfigElfInitData data = ConfigElfInitData.GetByKey(elfId);
        if (lv >= data.LevelLimit)
        {
            return false;
        }

        ConfigUpLeveElfProperty nextLevelData = GetUpLeveElfProperty(data.ElfId, lv + 1);
        int has = PlayerItemManager.getItemNumById(nextLevelData.CostId);
        if (has >= nextLevelData.CostValue)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 获取选中精灵的ICON 头像信息
    /// </summary>
    /// <returns></returns>
    public static string GetPlayerIconName()
    {
        // Returns an empty string when the selected elf has no config row.
        ConfigElfInitData elfInitData = ConfigElfInitData.GetByKey(ElfData.selectedElfId);
        if (elfInitData != null)
        {
            return elfInitData.IconName;
        }

        return string.Empty;
    }

    public static string GetElfName()
    {
        ConfigElfInitData elfInitData = ConfigElfInitData.GetByKey(ElfData.selectedElfId);
        if (elfInitData != null)
        {
            return elfInitData.ElfName;
        }

        return string.Empty;
    }

    public static string GetElfModelPath(int elfId)
    {
        // Starts from the elf's own model and switches to the dress model only when a dress is
        // worn and its config exists. A missing elf config throws here.
        string path = ConfigElfInitData.GetByKey(elfId).Model;
        ElfData.ElfStatus es = GetElfStatus(elfId);
        if (es != null)
        {
            if (es.dressId > 0)
            {
                ConfigDress kConfig = ConfigDress.GetByKey(es.dressId);
                if (kConfig != null)
                {
                    path = kConfig.ModelPath;
                }
            }
        }
        return path;
    }

    /// <summary>
    /// 装备服饰
    /// </summary>
    /// <param name="dressId"></param>
    public static void DressOn(int elfId, int dressId)
    {
        // Locked elves are ignored, with an error log from GetElfStatus. The dress id is not
        // validated before it is stored and saved.
        ElfData.ElfStatus es = GetElfStatus(elfId);
        if (es != null)
        {
            es.dressId = dressId;
            GDM.SaveGameData();
        }
    }

    public static void DressOff(int elfId)
    {
        ElfData.ElfStatus es = GetElfStatus(elfId);
        if (es != null)
        {
            // A dress id of 0 means no dress, which is how GetElfModelPath and GetDressID read it.
            es.dressId = 0;
            GDM.SaveGameData();
        }
    }

    #endregion

    #region 升级页面数据刷新

    /// <summary>
    /// 当前等级的属性
    /// </summary>
    public static List<float> currentLevelData = new List<float>();

    /// <summary>
    /// 下一等级的属性
    /// </summary>
    public static List<float> nextLevelData = new List<float>();


    /// <summary>
    /// 比较升级前后属性值(确定你要刷新的数据)
    /// </summary>
    /// <param name="elfID">精灵的ID</param>
    public static void checkNextLevelPropTime(int elfID)
    {
        // Both shared lists are rebuilt in a fixed order: 0 magnet, 1 helmet, 2 flight, 3 double
        // coin.
        currentLevelData.Clear();
        nextLevelData.Clear();
        //比较当前级别和下个级别的数据
        int currentLevel = GetLevel(elfID);  //获取当前等级

        ConfigUpLeveElfProperty currentProp = GetUpLeveElfProperty(elfID, currentLevel);  //当前数据
        // At level 20 or above, current+1 is clamped to 20, so both rows are the same and nothing
        // differs. A missing row makes the Add calls below throw.
        ConfigUpLeveElfProperty nextProp = GetUpLeveElfProperty(elfID, currentLevel + 1);  //比较升级数据

        currentLevelData.Add(currentProp.MagnetTimeIncrease);
        currentLevelData.Add(currentProp.HelmetTimeIncrease);
        currentLevelData.Add(currentProp.FlightTimeIncrease);
        currentLevelData.Add(currentProp.DoubleCoinTimeIncrease);

        nextLevelData.Add(nextProp.MagnetTimeIncrease);
        nextLevelData.Add(nextProp.HelmetTimeIncrease);
        nextLevelData.Add(nextProp.FlightTimeIncrease);
        nextLevelData.Add(nextProp.DoubleCoinTimeIncrease);

        // typeProp ends as the highest index whose value changes; for example, if the helmet and
        // flight values both change, it is 2. When nothing changes, typeProp keeps its previous
        // value.
        for (int i = 0; i < currentLevelData.Count; i++)
        {
            if (nextLevelData[i] != currentLevelData[i])
            {
                typeProp = i;
            }
        }
    }

    /// <summary>
    /// 属性提升值
    /// </summary>
    public static float typeProp = 0;

    #endregion

}

/*
 * Chooses what to offer when the player dies and reviving costs gems. ExcutePush opens the money
 * revive UI directly when the cost is zero. Boss-hit deaths may first get a pet package. Declined
 * or skipped offers fall through to ExcuteTrialPush, which considers a character push, then a
 * normal package, and finally NormalRevive. Any bought package runs one shared success action,
 * which sets a follow-up flag and revives through MoneyReviveUI. ResetData must run per game to
 * clear the counters and flags.
 */
using UnityEngine;
using System.Collections.Generic;

public class RevivePushPackageMgr
{
    /// <summary>
    /// Each of these caps is compared with its matching counter before the related package is
    /// offered.
    /// </summary>
    private const int PUSH_PET_PACKAGE_MAX_COUNT = 2;
    private const int PUSH_MAX_LEVEL_PACKAGE_MAX_COUNT = 2;
    private const int PUSH_NORMAL_PACKAGE_MAX_COUNT = 2;
    public static int m_dPushPetCount = 0;
    public static int m_dPushMaxLevelCount = 0;
    public static int m_dPushNormalPackageCount = 0;
    private static System.Action m_kBuyPackageReviveSuccessAction = null;

    private static int m_dCurrentNeedGemNum = 0;
    //挖矿者复活后需要发业火风火轮；
    public static bool m_bNeed2FireWhileWind = false;
    public static bool m_bNeed2FireMissile = false;
    /// <summary>
    /// These percentages default to 100, so until the Init methods run the roll always passes.
    /// </summary>
    public static int PET_RANDOM_VALUE = 100;
    public static int NORMAL_RANDOM_VALUE = 100;
    private static int m_dPrivilegeFreeReviveTimes = 0;

    public static void ResetData()
    {
        // The chained assignment zeroes the gem cost and all three push counters.
        m_dCurrentNeedGemNum = m_dPushNormalPackageCount = m_dPushMaxLevelCount = m_dPushPetCount = 0;
        m_bNeed2FireWhileWind = m_bNeed2FireMissile = false;

        // A bought free-revive privilege grants exactly one free revive per game.
        if (GDM.GameData.isBuyFreeRevive)
            m_dPrivilegeFreeReviveTimes = 1;
        else
            m_dPrivilegeFreeReviveTimes = 0;
    }

    public static bool CanPrivilegeFreeRevive() { return m_dPrivilegeFreeReviveTimes > 0; }

    public static void ResetPrivilegeFreeReviveTimes() { m_dPrivilegeFreeReviveTimes = 0; }

    public static void ExcutePush()
    {
        // Built once and reused. It reads the death type when a purchase succeeds, not when it is
        // created.
        if (m_kBuyPackageReviveSuccessAction == null)
        {
            m_kBuyPackageReviveSuccessAction = () =>
            {
                if (DeathMode.mDeathType == DEATH_TYPE.DieByBossHit)
                {
                    // A boss-hit death sets the missile flag and any other death sets the
                    // wind-wheel flag, before reviving.
                    m_bNeed2FireMissile = true;
                    MoneyReviveUI.ReviveAction();
                }
                else
                {
                    m_bNeed2FireWhileWind = true;
                    MoneyReviveUI.ReviveAction();
                }
            };
        }

        // A zero gem cost skips every package offer.
        m_dCurrentNeedGemNum = ReviveMode.GetCurrentReviveNeedGemNum();
        if (m_dCurrentNeedGemNum == 0)
        {
            NormalRevive();
            return;
        }
        //只有当死亡类型为BOSS伤害时推送宠物礼包
        if (DeathMode.mDeathType == DEATH_TYPE.DieByBossHit)
        {
            int tPetShopId = getPushPetPackageShopId();
            int tPetId = ShopMgr.GetPetIdByShopId(tPetShopId);
            int tCurElfId = ElfMgr.ElfData.selectedElfId;
            int tCurElfLvl = ElfMgr.GetLevel(tCurElfId);
            ConfigElfInitData tCurElfConfigData = ConfigElfInitData.GetByKey(tCurElfId);
            // The level is full when it reaches or passes the config's LevelLimit.
            bool isCurElfLvlFull = tCurElfLvl >= tCurElfConfigData.LevelLimit;

            // The pet offer needs the counter under its cap and positive shop and pet ids. A
            // failed roll gives shop id 0, which skips the offer.
            if (m_dPushPetCount < PUSH_PET_PACKAGE_MAX_COUNT && tPetShopId > 0 && tPetId > 0)
            {
                int iPetShopId = tPetShopId;
                PackageInterface.OpenByShopId(iPetShopId,
                                              (bool obj) =>
                                              {
                                                  // Declining the pet package does not end the flow;
                                                  // the character and normal-package offers still get
                                                  // a chance.
                                                  if (obj)
                                                      m_kBuyPackageReviveSuccessAction();
                                                  else
                                                      ExcuteTrialPush();
                                              },
                                               CLICK_SOURCE.RevivePush);
                return;
            }

            if (m_dPushMaxLevelCount < PUSH_MAX_LEVEL_PACKAGE_MAX_COUNT && !isCurElfLvlFull)
            {
                ExcuteTrialPush();
                return;
            }

        }

        ExcuteTrialPush();
    }

    private static void ExcuteTrialPush()
    {
        // The normal-package roll happens once here, even on paths that end in NormalRevive.
        int iNormalShopId = getNormalPackageShopId();
        System.Action tDirectAction =
            () =>
            {
                // The normal package is offered only with a positive shop id and the counter under
                // its cap. Declining it opens the standard revive UI.
                if (iNormalShopId > 0 && m_dPushNormalPackageCount < PUSH_NORMAL_PACKAGE_MAX_COUNT)
                {
                    PackageInterface.OpenByShopId(iNormalShopId,
                                                  (bool obj) =>
                                                  {
                                                      if (obj)
                                                          m_kBuyPackageReviveSuccessAction();
                                                      else
                                                          NormalRevive();
                                                  },
                                                  CLICK_SOURCE.RevivePush);
                }
                else
                    NormalRevive();
            };

        // While a pushed character is in use, all offers are skipped.
        if (RevivePushCharacterMgr.m_bUsingPushCharacter)
        {
            NormalRevive();
            return;
        }

        // A character is offered at most once per game, because the flag is set when it is
        // accepted.
        if (!RevivePushCharacterMgr.m_bHasPushCharacterInCurGame)
        {
            int dNeedPushCharacterId = RevivePushCharacterMgr.GetNeedPushCharacterId();
            int tCharacterShopId = ShopMgr.GetShopIdByElfId(dNeedPushCharacterId);

            // Both the rolled character id and its shop id must be positive; otherwise the
            // normal-package path runs.
            if (dNeedPushCharacterId > 0 && tCharacterShopId > 0)
            {
                System.Action<bool> tCharacterDealCallback =
                    (bool obj) =>
                    {
                        if (obj)
                        {
                            RevivePushCharacterMgr.m_bHasPushCharacterInCurGame = true;
                            RevivePushCharacterMgr.m_dHasPushCharacterId = dNeedPushCharacterId;
                            RevivePushCharacterMgr.m_bUsingPushCharacter = true;

                            ConfigElfInitData tElfConfig = ConfigElfInitData.GetByKey(dNeedPushCharacterId);
                            MoneyReviveUI.ReviveAction();
                        }
                        else
                            NormalRevive();
                    };
                tCharacterDealCallback(false);
            }
            else
                tDirectAction();
        }
        else
            tDirectAction();

    }

    /// <summary>
    /// Clears the character-in-use flag, so the next death can reach the offers again.
    /// </summary>
    private static void NormalRevive()
    {
        UIMgr.Get(UIPage.MoneyReviveUI).Open();
        RevivePushCharacterMgr.m_bUsingPushCharacter = false;
    }

    public static List<KeyValuePair<int, int>> m_arrPushPetPackageList = null;
    /// <summary>
    /// Replaces the pet list and its percentage together.
    /// </summary>
    public static void InitPetPackageData(Push_Gift_Struct item)
    {
        m_arrPushPetPackageList = MainPagePushGiftMgr.InitPushData(item);
        PET_RANDOM_VALUE = item.push_prop;
    }

    /// <summary>
    /// 可能返回0,逻辑层需要处理
    /// </summary>
    /// <returns></returns>
    public static int getPushPetPackageShopId()
    {
        bool isGuide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        // A roll above PET_RANDOM_VALUE yields 0. With 60, rolls 61–99 fail.
        int tRandomValue = UnityEngine.Random.Range(0, 100);
        if (tRandomValue > PET_RANDOM_VALUE)
            return 0;

        return MainPagePushGiftMgr.GetRandomId(m_arrPushPetPackageList, false);
    }


    public static List<KeyValuePair<int, int>> m_arrPushNormalPackageList = null;
    public static void InitNormalPackageData(Push_Gift_Struct item)
    {
        m_arrPushNormalPackageList = MainPagePushGiftMgr.InitPushData(item);
        NORMAL_RANDOM_VALUE = item.push_prop;
    }
    /// <summary>
    /// Uses the same roll rule as the pet lookup, with NORMAL_RANDOM_VALUE and the normal-package
    /// list.
    /// </summary>
    private static int getNormalPackageShopId()
    {
        bool isGuide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        int tRandomValue = UnityEngine.Random.Range(0, 100);
        if (tRandomValue > NORMAL_RANDOM_VALUE)
            return 0;

        return MainPagePushGiftMgr.GetRandomId(m_arrPushNormalPackageList, false);
    }

}

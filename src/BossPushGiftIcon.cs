/*
 * Picks one purchase offer to advertise during a boss fight, either a max-level unlock for the
 * selected pet or a pet shop package, then sets the icon and discount badge and sends a tracking
 * event when product info is found. OnShow makes the choice and records it in m_bMaxLevel and
 * m_iCurrentShopId, which OnClickButton later reads, so OnShow must run before a click. A click
 * pauses the game, opens the matching purchase flow, and in its callback re-runs OnShow after a
 * successful purchase before unpausing. When no offer applies, or the level tutorial is active,
 * the object is hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossPushGiftIcon  : MonoBehaviour
{

	[SerializeField] private UISprite	mPackageIcon;
	[SerializeField] private GameObject	mDiscountIcon;
    private List<int> m_arrShowPackages;
    private int m_iCurrentIndex;
    /// <summary>
    /// Selects which purchase flow OnClickButton opens; set true by showMaxLevel and false by
    /// showPetShopId.
    /// </summary>
    private bool m_bMaxLevel = false;
    /// <summary>
    /// Shop id of the advertised package; only read when m_bMaxLevel is false.
    /// </summary>
    private int m_iCurrentShopId;
    public void OnShow () {
        GenerateShowPackage();
        UpLoadDLogInfo();
    }

    private void UpLoadDLogInfo()
    {
    }

    private void GenerateShowPackage()
    {
        int iCurrentPetId = ElfMgr.ElfData.selectedElfId;
        int iLevel = ElfMgr.GetLevel(iCurrentPetId);
        ConfigElfInitData kConfigData = ConfigElfInitData.GetByKey(iCurrentPetId);
        // Example: level 10 with LevelLimit 10 gives true, which rules out the max-level offer.
        bool bMaxLevel = iLevel >= kConfigData.LevelLimit;

        int iShopId = RevivePushPackageMgr.getPushPetPackageShopId();
        bool bNewGameTutorial = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);

        // Both offers qualify here; Random.Range with int bounds excludes the upper bound, so
        // iRand is 0 or 1 and each offer is picked about half the time.
        if (!bMaxLevel && iShopId > 0 && !bNewGameTutorial)
        {
            int iRand = UnityEngine.Random.Range(0, 2);
            if (iRand == 0)
            {
                showMaxLevel();
            }
            else
            {
                showPetShopId(iShopId);
            }
        }
        else if (!bMaxLevel && !bNewGameTutorial)
        {
            // Pet not at max level and no package (shop id 0 or below): only the level offer
            // remains.
            showMaxLevel();
        }
        else if (iShopId > 0 && !bNewGameTutorial)
        {
            // Pet already at max level but a package exists.
            showPetShopId(iShopId);
        }
        else
        {
            // Reached when the tutorial is active, or the pet is maxed with no package.
            NGUITools.SetActive(this.gameObject, false);
        }
    }



    private void showMaxLevel()
    {
        m_bMaxLevel = true;
        // The max-level offer uses a fixed sprite and always hides the discount badge.
        mPackageIcon.spriteName = "MaxLevelIcon";
        NGUITools.SetActive(mDiscountIcon, false);
        NGUITools.SetActive(this.gameObject, true);
        ConfigProductInfo kConfigProductInfo = ElfMgr.GetMaxLevelProductInfo();
        if (kConfigProductInfo != null)
        {
            int iTriggerIndex = (int)DTrigger.Level_Gaming_PackageUnlocked;
            DsTrack.MyCustomEventFlow(iTriggerIndex.ToString(), ((int)PLAY_SCENE.game).ToString(), kConfigProductInfo.CostID.ToString(), kConfigProductInfo.CostPrice.ToString());
        }
    }

    private void showPetShopId(int iShopId)
    {
        m_bMaxLevel = false;
        m_iCurrentShopId = iShopId;
        ConfigShop kShopConfig = ConfigShop.GetByKey(iShopId);
        // The badge shows only when the shop config's Discount equals the TRUE enum value.
        NGUITools.SetActive(mDiscountIcon, kShopConfig.Discount == (int)ENUM_BOOL.ENUM_BOOL_TRUE);
        int iNotDiscountShopId = DiscountPackageManager.GetNotDiscountShopIdByDisoucntId(iShopId, PLAYER_ITEM_TYPE.PET);
        // The sprite name is built from the id returned for the non-discounted counterpart, not
        // from iShopId itself.
        mPackageIcon.spriteName = "Package" + iNotDiscountShopId;
        NGUITools.SetActive(this.gameObject, true);
        ConfigProductInfo kConfigProductInfo = ConfigProductInfo.GetByKey(kShopConfig.CodeIndex);
        if (kConfigProductInfo != null)
        {
            int iTriggerIndex = (int)DTrigger.Level_Gaming_PackageUnlocked;
            DsTrack.MyCustomEventFlow(iTriggerIndex.ToString(), ((int)PLAY_SCENE.game).ToString(), kConfigProductInfo.CostID.ToString(), kConfigProductInfo.CostPrice.ToString());
        }
    }

    public void OnClickButton ()
	{
        // Ignores clicks while already paused, so a second tap cannot open a second dialog.
        if (ISingleton<GameControl>.Instance.HasPausedGame)
            return;
        // Time scale is set near zero here and restored to 1 in each purchase callback below.
        Time.timeScale = 0.00000000001f;
        ISingleton<GameControl>.Instance.PauseGame();
        if (m_bMaxLevel)
        {
            // The callback unpauses whatever the result; OnShow re-picks the offer only after a
            // purchase, since the pet's level or packages may have changed.
            ElfMgr.ShowConfirmElfMaxLevel(ElfMgr.ElfData.selectedElfId, (bool bPurchaseSuccess) =>
            {
                if (bPurchaseSuccess)
                {
                    OnShow();
                }
                ISingleton<GameControl>.Instance.UnPauseGame();
                Time.timeScale = 1f;
            }, COMMERCIAL_BUY_SCENE.Boss_Gaming_Push);
        }
        else
        {
            PackageInterface.OpenByShopId(m_iCurrentShopId, (bool bPurchaseSuccess) =>
            {
                if (bPurchaseSuccess)
                {
                    int iPetId = ShopMgr.GetPetIdByShopId(m_iCurrentShopId);
                    OnShow();
                }
                ISingleton<GameControl>.Instance.UnPauseGame();
                Time.timeScale = 1f;
            }, CLICK_SOURCE.BossGamingPush);
        }
	}

}

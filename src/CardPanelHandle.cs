/*
 * A one-shot card-flip lottery panel. Awake builds the card items under a grid. Open resets them,
 * grants one free flip and clears the product to sell. SetBuyProduct then supplies the product
 * whose reward is the prize pool. OnClickCard flips cards, and once neither a free nor a VIP flip
 * is left, ShowBuyWhenNoFlipLeft turns up the remaining cards and shows the paid button. A
 * successful purchase in OnClickBuyButton grants the items and closes the panel, which runs the
 * callback passed to Open.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CardPanelHandle : BaseUI
{
    /// <summary>
    /// Number of card items cloned in Awake and reused on every later Open.
    /// </summary>
    private const int CARD_MAX_NUM = 9;

    [SerializeField]
    GameObject mBuyRMBButton;
    [SerializeField]
    UILabel mBuyRMBPrice;
    [SerializeField]
    GameObject mBuyButton;
    [SerializeField]
    GameObject mBuyGemButton;
    [SerializeField]
    UISprite mGemPriceIcon;
    [SerializeField]
    UILabel mGemPriceNum;
    [SerializeField]
    UIGrid mGrid;
    [SerializeField]
    CardItemHandle mCardItemPrefab;
    [SerializeField]
    UILabel mClickTips;
    [SerializeField]
    UILabel mTitle;
    [SerializeField]
    UILabel mSmallPriceTips;

    private List<CardItemHandle> mCardItemList;
    /// <summary>
    /// Static, so every instance shares it. Open sets it to 1 and each free flip subtracts one, and
    /// OnClickCard refuses a non-VIP flip at exactly 0, so it never goes below zero.
    /// </summary>
    public static int m_dRestFreeCount;

    #region UnityEngine
    void Awake()
    {
        mCardItemList = new List<CardItemHandle>();

        for (int i = 0; i < CARD_MAX_NUM; i++)
        {
            CardItemHandle card = UnityEngine.Object.Instantiate<GameObject>(mCardItemPrefab.gameObject).GetComponent<CardItemHandle>();
            card.transform.parent = mGrid.transform;
            // Setting transform.parent keeps the world transform, so local position and scale are
            // reset to lay the clone out in grid space.
            card.transform.localPosition = Vector3.zero;
            card.transform.localScale = Vector3.one;
            mCardItemList.Add(card);
        }

        // Called once after all nine clones are parented, so the layout covers every card.
        mGrid.Reposition();
    }
    #endregion

    public void UpdateClickTips(string tips)
    {
        mClickTips.text = tips;
    }

    public bool HasNotFreeToOpen
    {
        get
        {
            return m_dRestFreeCount == 0;
        }
    }

    public bool HasNotVipToOpen
    {
        get
        {
            // Without the active service the VIP card counts as not openable, so this is true.
            // With the service it is true only when every card flagged Vip is already opened, so
            // one face-down VIP card makes it false.
            if (UserServiceManager.Instance.HasActivatedUserService)
            {
                for (int i = mCardItemList.Count - 1; i >= 0; i--)
                {
                    if (mCardItemList[i].Vip && !mCardItemList[i].m_bOpened)
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                return true;
            }
        }
    }

    #region BaseUI
    public override void UpdateUI()
    {
    }

    private System.Action m_kCallBack;

    /// <summary>
    /// Must run before SetBuyProduct, because it clears the product and the reward id that
    /// SetBuyProduct sets. The callback is kept until Close.
    /// </summary>
    public void Open(System.Action kCallBack)
    {
        m_kCallBack = kCallBack;
        CardPanelHandle.m_staticAddPrizes.Clear();
        base.Open();

        for (int i = 0; i < mCardItemList.Count; i++)
        {
            // Only the last card in the list receives true.
            mCardItemList[i].Reset(i == (mCardItemList.Count - 1));
        }

        m_dRestFreeCount = 1;

        NGUITools.SetActive(mBuyRMBButton, false);
        NGUITools.SetActive(mBuyButton, false);
        NGUITools.SetActive(mBuyGemButton, false);
        UpdateClickTips("点击任意卡片进行翻牌");
        NGUITools.SetActive(mClickTips.gameObject, true);

        // Until SetBuyProduct runs, OnClickCard and ShowPrizeList look up prizes for reward id 0.
        m_kBuyProductInfo = null;
        m_dBuyRewardId = 0;
    }

    public void ShowAllCard()
    {
        NGUITools.SetActive(mClickTips.gameObject, false);
        ShowPrizeList();
    }

    private void ShowPrizeList()
    {
        // The dictionary is copied to a list so entries can be indexed in its enumeration order.
        Dictionary<int, int> items = PlayerItemManager.GetItemsListByPrizeId(m_dBuyRewardId);
        List<KeyValuePair<int, int>> listItem = new List<KeyValuePair<int, int>>();
        foreach (KeyValuePair<int, int> kvp in items)
        {
            listItem.Add(kvp);
        }

        int index = 0;
        for (int i = 0; i < mCardItemList.Count; i++)
        {
            // Opened cards and VIP cards are skipped. With seven such cards left and five items,
            // the first five show items and the last two stay as they are.
            if (!mCardItemList[i].m_bOpened && !mCardItemList[i].Vip)
            {
                if (index < listItem.Count)
                {
                    mCardItemList[i].ShowCard(listItem[index].Key, listItem[index].Value);
                    index += 1;
                }
            }
        }
    }

    public static List<KeyValuePair<int, int>> m_staticAddPrizes = new List<KeyValuePair<int, int>>();
    
    public override void Close()
    {
        // The base close runs first, then the callback given to Open.
        base.Close();
        if (m_kCallBack != null)
        {
            m_kCallBack();
        }
    }
    #endregion

    #region Mono UI 模块切换
    public void OnClickBuyButton()
    {
        // A tap does nothing until SetBuyProduct has set a product.
        if(m_kBuyProductInfo != null)
        {
            Action<bool> kCallBack = new Action<bool>((bool obj) =>
            {
                if (obj)
                {
                    string id = m_kBuyProductInfo.ProductId;

                    // On success this logs the buy, grants the reward items plus m_staticAddPrizes
                    // through one gain dialog, and closes the panel.
                    ThirdPaymentMgr.PurchaseProduct(m_kBuyProductInfo, delegate(bool success)
                     {
                         if (success)
                         {
                             DsTrack.MyCustomEventFlow(((int)TD_Account_prefab_Enum.Account_lotterybuy).ToString(), ((int)TD_Account_prefab_Enum.ChildAccount_lottery).ToString(), m_kBuyProductInfo.CostID.ToString(), m_kBuyProductInfo.CostPrice.ToString());

                             Dictionary<int, int> items = PlayerItemManager.GetItemsListByPrizeId(m_kBuyProductInfo.RewardID);
                             List<KeyValuePair<int, int>> listItem = new List<KeyValuePair<int, int>>();
                             foreach (KeyValuePair<int, int> kvp in items)
                             {
                                 listItem.Add(kvp);
                             }
                             listItem.AddRange(m_staticAddPrizes);
                             UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(listItem, FlowReason.Lottery, false, null);

                             Close();
                         }
                     },
                     100001, 100, false
                     );
                }
            });

            // When a confirmation is wanted, the continuation runs with the dialog's answer;
            // otherwise it runs at once as if confirmed.
            if (PushGiftManager.Instance.ShouldShowConfirmDialogByProductId(m_kBuyProductInfo.CostID))
            {
                UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).OpenDialog(m_kBuyProductInfo.CostPrice.ToString(), "购买" + m_kBuyProductInfo.CostName + "?", "消费提示", "购买", "取消", kCallBack);
            }
            else
            {
                kCallBack(true);
            }

            {
                // Runs as soon as the dialog opens or the purchase starts, before any outcome is
                // known.
                DsTrack.MyCustomEventFlow(((int)TD_Account_prefab_Enum.Account_lottery).ToString(), ((int)TD_Account_prefab_Enum.ChildAccount_lottery).ToString(), m_kBuyProductInfo.CostID.ToString(), m_kBuyProductInfo.CostPrice.ToString());
            }
        }
    }
    #endregion

    /// <summary>
    /// A tap on a face-down card: a free flip, or the VIP card while the month card runs, turns it
    /// up with a prize drawn from the pack's contents and grants it; the free flip's day is kept in
    /// the save, so that it is one a day. Once no flip is left, the other
    /// cards show the pack's contents and the buy button its price.
    /// </summary>
    public void OnClickCard(CardItemHandle card)
    {
        // The VIP card checks HasNotVipToOpen; every other card checks HasNotFreeToOpen.
        if (card.m_bOpened || (card.Vip ? HasNotVipToOpen : HasNotFreeToOpen))
        {
            return;
        }
        List<KeyValuePair<int, int>> prizes = new List<KeyValuePair<int, int>>(PlayerItemManager.GetItemsListByPrizeId(m_dBuyRewardId));
        // With an empty prize pool the tap returns before flipping, spending or saving.
        if (prizes.Count == 0)
        {
            return;
        }
        // The integer Range excludes its upper bound, so three entries give an index of 0, 1 or 2
        // with equal chance.
        KeyValuePair<int, int> prize = prizes[UnityEngine.Random.Range(0, prizes.Count)];
        card.OpenCard(prize.Key, prize.Value);
        // VIP flips spend no free count and write nothing to the save.
        if (!card.Vip)
        {
            m_dRestFreeCount--;
            GDM.GameData.m_iLotteryDay = ShopPurchaseUtil.GetTime();
            GDM.SaveGameData();
        }
        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(prize.Key, prize.Value, FlowReason.LotteryOne);
        ShowBuyWhenNoFlipLeft();
    }

    private void ShowBuyWhenNoFlipLeft()
    {
        // Without the active service HasNotVipToOpen is always true, so the single free flip alone
        // reveals the cards and the buy button.
        if (HasNotFreeToOpen && HasNotVipToOpen)
        {
            ShowAllCard();
            NGUITools.SetActive(mBuyRMBButton, true);
            mBuyRMBPrice.text = string.Format(GameLocalization.GiftBtnTypeXXYuanDesc, m_kBuyProductInfo.CostPrice);
        }
    }

    #region 活动
    private ConfigProductInfo m_kBuyProductInfo;
    private int m_dBuyRewardId;

    /// <summary>
    /// The pack that the panel sells after the flips; the cards' prizes come from its reward. With
    /// no flip left, the cards show it at once.
    /// </summary>
    public void SetBuyProduct(ConfigProductInfo productInfo)
    {
        m_kBuyProductInfo = productInfo;
        m_dBuyRewardId = productInfo.RewardID;
        ShowBuyWhenNoFlipLeft();
    }
    #endregion
}

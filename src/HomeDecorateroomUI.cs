/*
 * Runs the room-decoration panel. For the current home scene type it lists decoration slots, lets
 * the player step through the candidate items of the selected slot, previews each item in the
 * scene, and buys, applies or removes it. Data flows from ConfigHomeDecorate to one cloned
 * HomeDecorateItemComponent per slot, then from the selected slot's Items string into m_itemList,
 * where m_selectIndex picks the shown item. UpdateSelected refreshes the labels and the scene
 * preview and ends in UpdateUnlock, which sets the lock icon and buttons from ownership and the
 * saved HomeData. Each handler that changes ownership or equipment calls UpdateUnlock again.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeDecorateroomUI : HomeRoomUIBase
{
    [SerializeField]
    private GameObject m_decorateItem;

    [SerializeField]
    private GameObject m_lockIcon;

    [SerializeField]
    private UILabel m_lockLevelLabel;

    [SerializeField]
    private UILabel m_nameLabel;

    [SerializeField]
    private UILabel m_descLabel;

    [SerializeField]
    private GameObject m_expBg;

    [SerializeField]
    private UILabel m_expLabel;

    [SerializeField]
    private UISprite m_priceIcon;

    [SerializeField]
    private UILabel m_priceLabel;

    [SerializeField]
    private GameObject m_leftArrowBtn;

    [SerializeField]
    private GameObject m_rightArrowBtn;

    [SerializeField]
    private GameObject m_buyBtn;

    [SerializeField]
    private GameObject m_decorateOnBtn;

    [SerializeField]
    private GameObject m_decorateOffBtn;

    [SerializeField]
    private GameObject m_returnBtn;

    [SerializeField]
    private GameObject m_descBg;

    /// <summary>
    /// Shop top bar instance built in Awake from the ShopTopTab prefab under mShopTopBarParent.
    /// </summary>
    private ShopTopUI mShopTop;

    private const string ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";

    [SerializeField]
    private Transform mShopTopBarParent;

    [SerializeField]
    private UIWidget m_multipleExpPanel;

    [SerializeField]
    private UILabel m_multipleExpLabel;

    /// <summary>
    /// Clones of m_decorateItem, one per slot of the current scene type, destroyed and rebuilt on
    /// every enable; the template object itself is never added to this list, so it is never
    /// destroyed.
    /// </summary>
    private List<HomeDecorateItemComponent> m_decorateList = new List<HomeDecorateItemComponent>();
    /// <summary>
    /// Candidate items of the selected slot, in the order of its Items string; m_selectIndex
    /// indexes into it and stays within 0..Count-1 because the arrow handlers wrap.
    /// </summary>
    private List<ConfigHomeItem> m_itemList = new List<ConfigHomeItem>();
    private List<ConfigDress> m_dressList = new List<ConfigDress>();
    /// <summary>
    /// Currently selected slot; cleared on enable because the object it points at is destroyed in
    /// InitDecorateList.
    /// </summary>
    private HomeDecorateItemComponent m_selectedDecorate;

    private int m_selectIndex;

    private void Awake()
    {
        // The tab prefab is loaded from Resources and parented under mShopTopBarParent; its own
        // return button is hidden, and leaving this panel goes through m_returnBtn instead.
        mShopTop = NGUITools.AddChild(mShopTopBarParent.gameObject, Resources.Load(ShopTopTabPrefabPath, typeof(GameObject)) as GameObject).GetComponent<ShopTopUI>();
        mShopTop.transform.localPosition = new Vector2(0, -37);
        mShopTop.ShowReturnBtn(false);

        UIEventListener.Get(m_leftArrowBtn).onClick = LeftHandler;
        UIEventListener.Get(m_rightArrowBtn).onClick = RightHandler;
        UIEventListener.Get(m_buyBtn).onClick = BuyHandler;
        UIEventListener.Get(m_decorateOnBtn).onClick = DecorateOnHandler;
        UIEventListener.Get(m_decorateOffBtn).onClick = DecorateOffHandler;
        UIEventListener.Get(m_returnBtn).onClick = ReturnHandler;
        UIEventListener.Get(m_expBg).onClick = ShowMultipleExpHandler;

        // Pulses the exp badge (the label's parent) between 1x and 1.1x local scale every 0.5 s,
        // looping; it is set up once here, not on each enable.
        iTween.ScaleTo(m_expLabel.transform.parent.gameObject, iTween.Hash("scale", Vector3.one * 1.1f, "time", 0.5f, "islocal", true, "looptype", iTween.LoopType.pingPong));
    }

    protected override void DoOnEnable()
    {
        base.DoOnEnable();

        // The home bottom bar is hidden here and is shown again only in ReturnHandler.
        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowBottom(false);
        GiftUIMgr.OpenGiftDialog(GameEnum.GiftPopPos.FurniturePage, null, null);

        // Must be cleared before InitDecorateList destroys the old clones, otherwise
        // SelectDecorate would call SetSelected and ResetDecorate on a destroyed component.
        m_selectedDecorate = null;
        InitDecorateList();

        // Stops iTween tweens on this panel's own object, such as a multiple-exp count-up started
        // in BuyHandler, and hides the popup that count-up drives.
        iTween.Stop(this.gameObject);
        m_multipleExpPanel.gameObject.SetActive(false);
    }

    protected override void DoOnDisable()
    {
        base.DoOnDisable();
    }

    /// <summary>
    /// Destroys the previous clones, then for each ConfigHomeDecorate whose Type equals the current
    /// scene type clones the template under the template's own parent with a reset transform, and
    /// selects the first clone. With no matching config nothing is selected and m_itemList keeps
    /// its old contents.
    /// </summary>
    private void InitDecorateList()
    {
        for (int i = 0; i < m_decorateList.Count; i++)
        {
            Destroy(m_decorateList[i].gameObject);
        }

        m_decorateList.Clear();
        for (int i = 0; i < ConfigHomeDecorate.datas.Length; i++)
        {
            if (ConfigHomeDecorate.datas[i].Type == (int)HomeSceneMgr.instance.CurSceneType)
            {
                GameObject go = GameObject.Instantiate(m_decorateItem);
                go.SetActive(true);
                go.transform.parent = m_decorateItem.transform.parent;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.transform.localRotation = Quaternion.identity;
                HomeDecorateItemComponent item = go.GetComponent<HomeDecorateItemComponent>();
                item.Init(this, ConfigHomeDecorate.datas[i]);
                m_decorateList.Add(item);
            }
        }

        if (m_decorateList.Count > 0)
        {
            SelectDecorate(m_decorateList[0]);
        }
    }

    /// <summary>
    /// Public so slot components can report clicks. Reselecting the current slot does nothing.
    /// Switching deselects the old slot and has HomeSceneMgr reset its decoration, dropping any
    /// preview left by UpdateSelected, then rebuilds the item list for the new slot. Passing null
    /// only deselects and leaves m_selectedDecorate pointing at the old slot.
    /// </summary>
    public void SelectDecorate(HomeDecorateItemComponent newSelected)
    {
        if (m_selectedDecorate == newSelected)
            return;

        if (m_selectedDecorate != null)
        {
            m_selectedDecorate.SetSelected(false);

            if (m_selectedDecorate.DecorateInfo != null)
            {
                HomeSceneMgr.instance.ResetDecorate(m_selectedDecorate.DecorateInfo.DecorateId);
            }
        }

        if (newSelected != null)
        {
            m_selectedDecorate = newSelected;
            m_selectedDecorate.SetSelected(true);

            InitItemList();
        }
    }

    /// <summary>
    /// Items is a ';'-separated list of ids, each looked up with ConfigHomeItem.GetByKey. The start
    /// is the saved item for the slot, or DefaultItem when nothing is saved; if that id is 0 or
    /// less the first owned item is used, and if nothing matches index 0 stays. Example: Items
    /// "11;12;13" with saved item 12 gives index 1.
    /// </summary>
    private void InitItemList()
    {
        m_itemList.Clear();
        int[] itemIds = Utils.ConvertStringArrayToIntArray(m_selectedDecorate.DecorateInfo.Items.Split(';'));
        for (int i = 0; i < itemIds.Length; i++)
        {
            m_itemList.Add(ConfigHomeItem.GetByKey(itemIds[i]));
        }

        m_selectIndex = 0;
        HomeDecorateData decorateData = HomeDataMgr.instance.HomeData.GetDecorateData(m_selectedDecorate.DecorateInfo.DecorateId);
        int itemId = decorateData == null ? m_selectedDecorate.DecorateInfo.DefaultItem : decorateData.ItemId;
        for (int i = 0; i < m_itemList.Count; i++)
        {
            if (itemId > 0)
            {
                if (m_itemList[i].ItemId == itemId)
                {
                    m_selectIndex = i;
                    break;
                }
            }
            else
            {
                if (PlayerItemManager.getItemNumById(m_itemList[i].ItemId) > 0)
                {
                    m_selectIndex = i;
                    break;
                }
            }
        }

        // The arrows are shown only when there are at least two candidates to step between.
        m_leftArrowBtn.SetActive(m_itemList.Count > 1);
        m_rightArrowBtn.SetActive(m_itemList.Count > 1);

        UpdateSelected();
    }

    private void UpdateSelected()
    {
        // Requires a non-empty m_itemList; m_selectIndex is already in range from InitItemList or
        // the arrow handlers.
        ConfigHomeItem selectedItem = m_itemList[m_selectIndex];

        // The exp badge appears only for items other than the slot's default that carry a
        // MultipleExp bonus.
        m_expLabel.transform.parent.gameObject.SetActive(selectedItem.ItemId != m_selectedDecorate.DecorateInfo.DefaultItem && selectedItem.MultipleExp > 0);
        m_expLabel.text = "+" + selectedItem.MultipleExp;

        m_lockLevelLabel.text = selectedItem.NeedHomeLevel.ToString();

        ConfigItem item = ConfigItem.GetByKey(selectedItem.ItemId);
        if (item != null)
        {
            m_nameLabel.text = item.ItemName;
        }

        AtlasManager.s_Instance.SetNewItemIconById(selectedItem.PriceId, m_priceIcon, true);
        m_priceLabel.text = selectedItem.Price.ToString();

        // Previews the shown item in the scene even when it is not owned; SelectDecorate resets
        // the slot when the selection moves to another slot.
        HomeSceneMgr.instance.DecorateCurScene(m_selectedDecorate.DecorateInfo.DecorateId, selectedItem.ItemId);

        UpdateUnlock();
    }

    /// <summary>
    /// Owned means count &gt; 0 or being the slot's default; equipped means the saved item, or the
    /// default when nothing is saved. Buy shows when not owned, the description panel when neither
    /// owned nor equipped, Decorate when owned but not equipped, and Undecorate only when equipped
    /// and not the default, so the default can never be taken off.
    /// </summary>
    private void UpdateUnlock()
    {
        ConfigHomeItem selectedItem = m_itemList[m_selectIndex];

        bool hasItem = PlayerItemManager.getItemNumById(selectedItem.ItemId) > 0 || m_selectedDecorate.DecorateInfo.DefaultItem == selectedItem.ItemId;

        HomeDecorateData decorateData = HomeDataMgr.instance.HomeData.GetDecorateData(m_selectedDecorate.DecorateInfo.DecorateId);
        bool isEquipment = (decorateData == null && m_selectedDecorate.DecorateInfo.DefaultItem == selectedItem.ItemId)
            || (decorateData != null && decorateData.ItemId == selectedItem.ItemId);

        m_lockIcon.SetActive(!IsUnlock());
        m_buyBtn.SetActive(!hasItem);
        m_descBg.SetActive(!hasItem && !isEquipment);
        m_decorateOnBtn.SetActive(hasItem && !isEquipment);
        m_decorateOffBtn.SetActive(isEquipment && selectedItem.ItemId != m_selectedDecorate.DecorateInfo.DefaultItem);
    }

    /// <summary>
    /// Unlocked when owned, when HomeData records this item as unlocked for the slot, or when the
    /// home level reaches NeedHomeLevel; for example level 5 against NeedHomeLevel 6 stays locked
    /// unless one of the other two holds.
    /// </summary>
    private bool IsUnlock()
    {
        ConfigHomeItem selectedItem = m_itemList[m_selectIndex];
        bool hasItem = PlayerItemManager.getItemNumById(selectedItem.ItemId) > 0 || m_selectedDecorate.DecorateInfo.DefaultItem == selectedItem.ItemId;
        return hasItem || HomeDataMgr.instance.HomeData.DecoreateIsUnlock(m_selectedDecorate.DecorateInfo.DecorateId, selectedItem.ItemId) || HomeDataMgr.instance.HomeData.Level >= selectedItem.NeedHomeLevel;
    }

    private void LeftHandler(GameObject go)
    {
        m_selectIndex--;
        // Wraps from index 0 to the last item.
        if (m_selectIndex < 0)
        {
            m_selectIndex = m_itemList.Count - 1;
        }

        UpdateSelected();
    }

    private void RightHandler(GameObject go)
    {
        m_selectIndex++;
        // Wraps from the last item back to 0; with 3 items, index 2 goes to 0.
        if (m_selectIndex >= m_itemList.Count)
        {
            m_selectIndex = 0;
        }

        UpdateSelected();
    }

    private void BuyHandler(GameObject go)
    {
        //埋点 装饰购买按钮
        ConfigHomeItem selectedItem = m_itemList[m_selectIndex];
        // The tracking event is sent before the unlock check, so it fires on both the purchase
        // path and the unlock-dialog path.
        if (selectedItem != null)
            GarfieldDsTrack.CustomEventFlow("furniturewnd_click", selectedItem.ItemId.ToString(), "20011", string.Empty);

        // Purchasable when unlocked by record or by level; ownership is not checked here because
        // the buy button is only shown for unowned items.
        if (HomeDataMgr.instance.HomeData.DecoreateIsUnlock(m_selectedDecorate.DecorateInfo.DecorateId, selectedItem.ItemId) ||
            HomeDataMgr.instance.HomeData.Level >= selectedItem.NeedHomeLevel)
        {
            // MinusItem spends Price of the PriceId item and reports through the callback; when it
            // fails, nothing else happens here.
            PlayerItemManager.MinusItem(selectedItem.PriceId, selectedItem.Price, true, true, FlowReason.HomeDecorate, (succeed) =>
            {
                if (succeed)
                {
                    // AddItem runs while HomeSceneMgr's listeners are removed, and they are added
                    // back right after; keep these three calls together and in this order.
                    HomeSceneMgr.instance.RemoveListener();
                    HomeItemMgr.instance.AddItem(selectedItem.ItemId, 1, FlowReason.HomeDecorate);
                    HomeSceneMgr.instance.AddListener();
                    // The purchase also equips the item for the slot in saved data; the scene
                    // already shows it from UpdateSelected.
                    HomeDataMgr.instance.HomeData.DecorateItem(m_selectedDecorate.DecorateInfo.DecorateId, selectedItem.ItemId);
                    UpdateUnlock();

                    if (selectedItem.MultipleExp > 0)
                    {
                        // GetMultipleExp is read after the purchase, so subtracting this item's
                        // bonus gives the earlier value; 1.5 now with MultipleExp 0.2 counts up
                        // from 1.3 to 1.5.
                        float realExp = HomeDataMgr.instance.GetMultipleExp();
                        float lastExp = realExp - selectedItem.MultipleExp;
                        // The "onupdate" string makes iTween call UpdateMultipleExp by name on
                        // this object for each step, so renaming that method breaks the count-up;
                        // it starts after 0.5 s and lasts 0.5 s.
                        iTween.ValueTo(gameObject, iTween.Hash("from", lastExp, "to", realExp, "time", 0.5f, "delay", 0.5f, "onupdate", "UpdateMultipleExp", "easetype", iTween.EaseType.linear));

                        m_multipleExpLabel.text = "x" + lastExp;
                        m_multipleExpPanel.gameObject.SetActive(true);
                        m_multipleExpPanel.alpha = 1;
                        // The popup stays fully visible for 2 s, then fades to 0 over 0.5 s.
                        TweenAlpha.Begin(m_multipleExpPanel.gameObject, 0.5f, 0).delay = 2;
                    }
                }
            }
            , COMMERCIAL_BUY_SCENE.Home_Shop_Not_Enouth);
        }
        else
        {
            // Locked items open the unlock dialog instead; its callback refreshes the buttons once
            // it reports back.
            UIMgr.Get<HomeUnlockDecorateUI>(UIPage.HomeUnlockDecorateUI).Open(m_selectedDecorate.DecorateInfo, selectedItem, () =>
            {
                UpdateUnlock();
            });
        }
    }

    private void UpdateMultipleExp(float value)
    {
        // Rounds to one decimal for display: 1.347 becomes 13 tenths and shows as x1.3.
        int realValue = Mathf.RoundToInt(value * 10);
        m_multipleExpLabel.text = "x" + (realValue / 10f);
    }

    private void DecorateOnHandler(GameObject go)
    {
        ConfigHomeItem selectedItem = m_itemList[m_selectIndex];
        // Saves the choice first, then shows it in the scene.
        HomeDataMgr.instance.HomeData.DecorateItem(m_selectedDecorate.DecorateInfo.DecorateId, selectedItem.ItemId);
        HomeSceneMgr.instance.DecorateCurScene(m_selectedDecorate.DecorateInfo.DecorateId, selectedItem.ItemId);

        UpdateUnlock();
    }

    private void DecorateOffHandler(GameObject go)
    {
        // Clears the saved choice for the slot and removes it from the scene; the button is never
        // shown for the default item.
        HomeDataMgr.instance.HomeData.UnDecorate(m_selectedDecorate.DecorateInfo.DecorateId);
        HomeSceneMgr.instance.UnDecorateCurScene(m_selectedDecorate.DecorateInfo.DecorateId);

        UpdateUnlock();
    }

    private void ReturnHandler(GameObject go)
    {
        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowBottom(true);
        UIMgr.Get<HomeUI>(UIPage.HomeUI).HideDecorateUI();
        // Runs after the panel is hidden, setting up the scene decoration again for the current
        // scene type once browsing and previews are over.
        HomeSceneMgr.instance.InitSceneDecorate(HomeSceneMgr.instance.CurSceneType);  //还原个别装饰动画资源的变化
    }

    private void ShowMultipleExpHandler(GameObject go)
    {
        // Opens the multiple-exp detail for the item currently shown, whether or not it is owned.
        ConfigHomeItem selectedItem = m_itemList[m_selectIndex];
        UIMgr.Get<HomeDecorateMultipleExpUI>(UIPage.HomeDecorateMultipleExpUI).Open(selectedItem.ItemId);
    }
}

/*
 * Runs the feeding screen. A fixed row of three HomeFoodItem slots shows a scrollable window over
 * the food and medicine items the player owns, and dragging a food into the side areas turns the
 * character. m_foodList is rebuilt from config and inventory on enable and whenever HomeItemMgr
 * reports an item added, changed or deleted. m_foodIndex is the first entry shown, and
 * UpdateFoodList maps the slots onto the list with wrap-around. During the home tutorial the food
 * button is hidden, and OnSkipGuide rebuilds everything.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeDiningroomUI : HomeRoomUIBase
{
    public GameObject MouthArea
    {
        get { return m_mouthArea; }
    }

    public GameObject LeftArea
    {
        get { return m_leftArea; }
    }

    public GameObject RightArea
    {
        get { return m_rightArea; }
    }

    /// <summary>
    /// Number of visible food slots; the arrows appear only when more foods than this are listed.
    /// </summary>
    private const int FOOD_ITEM_COUNT = 3;

    private const int HOME_TUTORIAL_FOODID = 60000;

    private float m_mouthDis;
    /// <summary>
    /// Index in m_foodList of the food in the first slot; kept across enables and clamped after
    /// every rebuild.
    /// </summary>
    private int m_foodIndex;

    [SerializeField]
    private GameObject m_mouthArea;

    [SerializeField]
    private GameObject m_leftArea;

    [SerializeField]
    private GameObject m_rightArea;

    [SerializeField]
    private GameObject m_foodItem;

    [SerializeField]
    private UIGrid m_foodGrid;

    [SerializeField]
    private GameObject m_leftArrowBtn;

    [SerializeField]
    private GameObject m_rightArrowBtn;

    [SerializeField]
    private GameObject m_foodBtn;

    /// <summary>
    /// Slot components, created once in InitFoodItemList and reused on later enables.
    /// </summary>
    private List<HomeFoodItem> m_foodItemList = new List<HomeFoodItem>();
    private List<ConfigHomeItem> m_foodList = new List<ConfigHomeItem>();
    /// <summary>
    /// Not assigned in this class; the drag-area handlers react only while it is set and its
    /// Fully() check passes.
    /// </summary>
    [HideInInspector]
    public HomeFoodItem DraggingItem;

    private void Awake()
    {
        UIEventListener.Get(m_leftArrowBtn).onClick = ClickLeftHandler;
        UIEventListener.Get(m_rightArrowBtn).onClick = ClickRightHandler;

        UIEventListener.Get(m_leftArea).onDragOver = DragInLeftArea;
        UIEventListener.Get(m_leftArea).onDragOut = DragOutLeftArea;
        UIEventListener.Get(m_rightArea).onDragOver = DragInRightArea;
        UIEventListener.Get(m_rightArea).onDragOut = DragOutRightArea;

        UIEventListener.Get(m_foodBtn).onClick = ClickFoodHandler;

        m_mouthArea.SetActive(false);

        // With a UI root that fits height, the grid and arrows sit 36 px lower; with no UI root
        // the authored positions are kept.
        if (UIAdapter.uiRoot != null)
        {
            if (UIAdapter.uiRoot.fitHeight)
            {
                m_foodGrid.transform.localPosition = new Vector2(-174, -251);
                m_leftArrowBtn.transform.localPosition = new Vector2(-273, -236);
                m_rightArrowBtn.transform.localPosition = new Vector2(283, -236);
            }
            else
            {
                m_foodGrid.transform.localPosition = new Vector2(-174, -215);
                m_leftArrowBtn.transform.localPosition = new Vector2(-273, -200);
                m_rightArrowBtn.transform.localPosition = new Vector2(283, -200);
            }
        }
    }

    protected override void DoOnEnable()
    {
        base.DoOnEnable();

        // Each of these subscriptions is removed in DoOnDisable; all three events run the same
        // rebuild.
        HomeItemMgr.instance.OnItemAdd += FoodChangeHandler;
        HomeItemMgr.instance.OnItemChange += FoodChangeHandler;
        HomeItemMgr.instance.OnItemDelete += FoodChangeHandler;

        Init();
    }

    protected override void DoOnDisable()
    {
        base.DoOnDisable();

        HomeItemMgr.instance.OnItemAdd -= FoodChangeHandler;
        HomeItemMgr.instance.OnItemChange -= FoodChangeHandler;
        HomeItemMgr.instance.OnItemDelete -= FoodChangeHandler;

        // Hidden on disable; Init shows it again unless the home guide is active.
        m_foodBtn.SetActive(false);
    }

    private void Init()
    {
        InitFoodList();
        // The largest allowed start is Count - FOOD_ITEM_COUNT - 1, never below 0: with 6 foods a
        // start of 4 is clamped to 2, and with 4 or fewer foods the start becomes 0.
        m_foodIndex = Mathf.Min(m_foodIndex, Mathf.Max(0, m_foodList.Count - FOOD_ITEM_COUNT - 1));
        // During the home tutorial, only the tutorial food is offered (InitFoodList), and one is
        // granted if the player has none, so the guide can always be completed.
        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
        {
            m_foodIndex = 0;
            if (PlayerItemManager.getItemNumById(HOME_TUTORIAL_FOODID) == 0)
            {
                PlayerItemManager.AddItem(HOME_TUTORIAL_FOODID, 1, FlowReason.HomeShop);
            }
        }

        // Slots must exist before UpdateFoodList fills them; it only loops over existing slots.
        InitFoodItemList();
        UpdateArrowBtn();
        UpdateFoodList();
        m_foodBtn.SetActive(!NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home));
    }

    private void FoodChangeHandler(int itemId)
    {
        InitFoodList();

        m_foodIndex = Mathf.Min(m_foodIndex, Mathf.Max(0, m_foodList.Count - FOOD_ITEM_COUNT - 1));
        UpdateFoodList();
        UpdateArrowBtn();
    }

    /// <summary>
    /// Only milk and food items the player currently owns are listed, in config order; during the
    /// home tutorial, the tutorial food alone.
    /// </summary>
    private void InitFoodList()
    {
        m_foodList.Clear();
        for (int i = 0; i < ConfigHomeItem.datas.Length; i++)
        {
            ConfigHomeItem data = ConfigHomeItem.datas[i];
            if (data.Type == (int)HOME_ITEM_TYPE.MEDICINE || data.Type == (int)HOME_ITEM_TYPE.FOOD)
            {
                if (PlayerItemManager.getItemNumById(data.ItemId) > 0)
                {
                    m_foodList.Add(data);
                }
            }
        }
        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
        {
            m_foodList.Clear();
            m_foodList.Add(ConfigHomeItem.GetByKey(HOME_TUTORIAL_FOODID));
        }
    }

    private void InitFoodItemList()
    {
        // Slots survive disable, so every enable after the first returns here and reuses them.
        if (m_foodItemList.Count > 0)
        {
            return;
        }

        for (int i = 0; i < FOOD_ITEM_COUNT; i++)
        {
            GameObject go = GameObject.Instantiate(m_foodItem);
            go.SetActive(true);
            HomeFoodItem item = go.GetComponent<HomeFoodItem>();
            item.Init(this);
            m_foodItemList.Add(item);
            m_foodGrid.AddChild(go.transform);
        }

        m_foodGrid.Reposition();
    }

    private void UpdateFoodList()
    {
        for (int i = 0; i < m_foodItemList.Count; i++)
        {
            // Wrap-around happens only when there are at least as many foods as slots: with 5
            // foods and start 4 the slots show 4, 0, 1. With fewer foods, such as 2, positions
            // past the end get null and that slot is shown empty.
            int index = i + m_foodIndex;
            if (index >= m_foodList.Count && m_foodList.Count >= m_foodItemList.Count)
            {
                index -= m_foodList.Count;
            }

            if (index < m_foodList.Count)
            {
                m_foodItemList[i].UpdateItemInfo(m_foodList[index]);
            }
            else
            {
                m_foodItemList[i].UpdateItemInfo(null);
            }
        }
    }

    private void UpdateArrowBtn()
    {
        // Both arrows share one rule, so they are always shown or hidden together.
        m_leftArrowBtn.SetActive(m_foodList.Count > FOOD_ITEM_COUNT);
        m_rightArrowBtn.SetActive(m_foodList.Count > FOOD_ITEM_COUNT);
    }

    private void ClickLeftHandler(GameObject go)
    {
        // Steps the start back by one, wrapping from 0 to the last food.
        m_foodIndex--;
        if (m_foodIndex < 0)
        {
            m_foodIndex = m_foodList.Count - 1;
        }

        UpdateArrowBtn();
        UpdateFoodList();
    }

    private void ClickRightHandler(GameObject go)
    {
        // Steps the start forward by one, wrapping past the end to 0.
        m_foodIndex++;
        if (m_foodIndex >= m_foodList.Count)
        {
            m_foodIndex = 0;
        }

        UpdateArrowBtn();
        UpdateFoodList();
    }

    private void DragInLeftArea(GameObject go)
    {
        // Entering an area plays the turn animation for that side; leaving either area returns the
        // character to idle.
        if (DraggingItem != null && DraggingItem.Fully())
            RoleControl.PlaySpecialAnim("TurnLeft", false, null);
    }

    private void DragOutLeftArea(GameObject go)
    {
        if (DraggingItem != null && DraggingItem.Fully())
            RoleControl.PlayIdle();
    }

    private void DragInRightArea(GameObject go)
    {
        if (DraggingItem != null && DraggingItem.Fully())
            RoleControl.PlaySpecialAnim("TurnRight", false, null);
    }

    private void DragOutRightArea(GameObject go)
    {
        if (DraggingItem != null && DraggingItem.Fully())
            RoleControl.PlayIdle();
    }

    private void ClickFoodHandler(GameObject go)
    {
        // Sends the tracking event, then switches to the shop room.
        HomeSceneMgr.instance.DsTrackBtnEventInHomeScene("20006");
        UIMgr.Get<HomeUI>(UIPage.HomeUI).GotoShopRoom();
    }

    public override void OnSkipGuide()
    {
        // Re-running Init once the guide no longer counts as triggered restores the full owned
        // list and shows the food button again.
        Init();
    }
}

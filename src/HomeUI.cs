/*
 * The home window. Opening it shows the home scene with the selected pet and the last room (the
 * living room at first); the bottom bar's room buttons switch rooms, each room with its screen
 * (dining, bathroom) while the other rooms have none. The shop room, the dressing room and the
 * decorating screen come from the room screens; the dressing room returns to the room it was
 * entered from. During the home guide the room buttons appear one by one (ShowRoomItem).
 */
using UnityEngine;

public class HomeUI : BaseUI
{
    [SerializeField]
    private GameObject m_bottom;

    [SerializeField]
    private HomeDiningroomUI m_diningroomUI;

    [SerializeField]
    private HomeBathroomUI m_bathroomUI;

    [SerializeField]
    private HomeDressingroomUI m_dressingroomUI;

    [SerializeField]
    private HomeShopRoomUI m_shopRoomUI;

    [SerializeField]
    private HomeDecorateroomUI m_decorateroomUI;

    // The bottom bar's room buttons.
    [SerializeField]
    private GameObject m_livingroomItem;

    [SerializeField]
    private GameObject m_diningroomItem;

    [SerializeField]
    private GameObject m_bathroomItem;

    [SerializeField]
    private GameObject m_bedroomItem;

    private HOME_SCENE_TYPE m_curRoom = HOME_SCENE_TYPE.INVALID;
    private HOME_SCENE_TYPE m_lastRoom = HOME_SCENE_TYPE.LIVINGROOM;

    public override void Open()
    {
        base.Open();

        HomeSceneMgr scene = HomeSceneMgr.instance;
        if (scene == null)
        {
            return;
        }
        scene.ShowScene(false);
        m_curRoom = HOME_SCENE_TYPE.INVALID;
        GotoRoom(m_lastRoom);
        // After the room, so a sleeping pet's move to the bedroom wins.
        scene.InitRole(ElfMgr.ElfData.selectedElfId);
        scene.InitPet(false);

        // During the home guide only the rooms it has reached show their buttons; it starts with
        // feeding in the dining room.
        bool guide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home);
        if (guide)
        {
            GuidePage.Instance.Open();
        }
        SetActive(m_bathroomItem, !guide);
        SetActive(m_bedroomItem, !guide);

        ShowBottom(true);
        HideDecorateUI();
    }

    /// <summary>
    /// The pet's needs fall by the minute while the home is shown.
    /// </summary>
    private void Update()
    {
        HomeDataMgr.instance.CalculateTimeValueChange(ElfMgr.ElfData.selectedElfId);
    }

    public override void CloseAndNoOpenPreWind()
    {
        base.CloseAndNoOpenPreWind();
        UIMgr.Instance.MainPage.ShowOtherBtn(true);
        UIMgr.Instance.MainPage.ShowGift(true);
        if (HomeSceneMgr.instance != null)
        {
            HomeSceneMgr.instance.CloseScene();
        }
    }

    /// <summary>
    /// Shows the room and its screen; the living, dining, bath and bedrooms are remembered for
    /// GotoLastRoom.
    /// </summary>
    public void GotoRoom(HOME_SCENE_TYPE type)
    {
        if (type == HOME_SCENE_TYPE.LIVINGROOM || type == HOME_SCENE_TYPE.DININGROOM ||
            type == HOME_SCENE_TYPE.BATHROOM || type == HOME_SCENE_TYPE.BEDROOM)
        {
            m_lastRoom = type;
        }
        m_curRoom = type;
        HomeSceneMgr.instance.GotoScene(type);

        SetActive(m_diningroomUI, type == HOME_SCENE_TYPE.DININGROOM);
        SetActive(m_bathroomUI, type == HOME_SCENE_TYPE.BATHROOM);
        SetActive(m_dressingroomUI, type == HOME_SCENE_TYPE.DRESSINGROOM);
        SetActive(m_shopRoomUI, type == HOME_SCENE_TYPE.SHOP);
    }

    public void GotoLastRoom()
    {
        GotoRoom(m_lastRoom);
    }

    public void GotoShopRoom()
    {
        HideDecorateUI();
        GotoRoom(HOME_SCENE_TYPE.SHOP);
    }

    public void GotoDressingroom()
    {
        HideDecorateUI();
        GotoRoom(HOME_SCENE_TYPE.DRESSINGROOM);
    }

    public HomeBathroomUI GetBathroomUI()
    {
        return m_bathroomUI;
    }

    /// <summary>
    /// Opens the decorating screen over the room shown.
    /// </summary>
    public void ShowDecorateUI()
    {
        SetActive(m_decorateroomUI, true);
    }

    public void HideDecorateUI()
    {
        SetActive(m_decorateroomUI, false);
    }

    public bool IsDecorateShow()
    {
        return m_decorateroomUI != null && m_decorateroomUI.gameObject.activeSelf;
    }

    public void ShowBottom(bool show)
    {
        SetActive(m_bottom, show);
    }

    /// <summary>
    /// Shows the bottom bar's button of the room.
    /// </summary>
    public void ShowRoomItem(HOME_SCENE_TYPE type)
    {
        switch (type)
        {
            case HOME_SCENE_TYPE.LIVINGROOM: SetActive(m_livingroomItem, true); break;
            case HOME_SCENE_TYPE.DININGROOM: SetActive(m_diningroomItem, true); break;
            case HOME_SCENE_TYPE.BATHROOM: SetActive(m_bathroomItem, true); break;
            case HOME_SCENE_TYPE.BEDROOM: SetActive(m_bedroomItem, true); break;
        }
    }

    #region 按钮 (the room buttons' onClick)
    private void OnClickLivingroom()
    {
        GotoRoom(HOME_SCENE_TYPE.LIVINGROOM);
    }

    private void OnClickDiningroom()
    {
        GotoRoom(HOME_SCENE_TYPE.DININGROOM);
    }

    private void OnClickBathroom()
    {
        GotoRoom(HOME_SCENE_TYPE.BATHROOM);
    }

    private void OnClickBedroom()
    {
        GotoRoom(HOME_SCENE_TYPE.BEDROOM);
    }

    private void OnClickClose()
    {
        Close();
    }
    #endregion

    private static void SetActive(Component component, bool active)
    {
        if (component != null)
        {
            component.gameObject.SetActive(active);
        }
    }

    private static void SetActive(GameObject go, bool active)
    {
        if (go != null)
        {
            go.SetActive(active);
        }
    }
}

/*
 * Handles clicks on the home shop entry buttons. Each handler records a tracking event through the
 * home scene manager, updates the button list through ShowList, then opens the matching room or
 * the decorate UI on the home UI page.
 */
using UnityEngine;

// 家园商店入口点击事件
public class HomeShopBtnController : MonoBehaviour
{
    //装扮按钮
    [SerializeField]
    private GameObject m_furnitureBtn;
    private bool m_showing = false;

    private void Awake()
    {
        // Wires the furniture button to the decorate handler; because the delegate is assigned
        // rather than added, any earlier onClick handler is replaced.
        UIEventListener.Get(m_furnitureBtn).onClick = ClickDecorateHandler;
    }
    //商店按钮点击
    private void ClickShopHandler(GameObject go)
    {
        HomeSceneMgr.instance.DsTrackBtnEventInHomeScene("20004");
        ShowList(!m_showing, true);
    }
    //粮器屋按钮点击
    private void ClickFoodHandler(GameObject go)
    {
        HomeSceneMgr.instance.DsTrackBtnEventInHomeScene("20006");
        ShowList(false, false);
        UIMgr.Get<HomeUI>(UIPage.HomeUI).GotoShopRoom();
    }
    //服装屋按钮点击
    private void ClickDressHandler(GameObject go)
    {
        HomeSceneMgr.instance.DsTrackBtnEventInHomeScene("20007");
        ShowList(false, false);
        UIMgr.Get<HomeUI>(UIPage.HomeUI).GotoDressingroom();
    }
    //装饰按钮点击
    private void ClickDecorateHandler(GameObject go)
    {
        HomeSceneMgr.instance.DsTrackBtnEventInHomeScene("20005");
        ShowList(false, false);
        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowDecorateUI();
    }
    //背景按钮点击
    private void ClickMaskHandler(GameObject go)
    {
        ShowList(false, true);
    }

    //显示/隐藏点击按钮
    private void ShowList(bool show, bool isTween = true)
    {
    }
}

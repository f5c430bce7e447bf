/*
 * The currency bar at the top of a window (prefab Prefabs/UI/Shop/ShopTopTab): the player's beans
 * and diamonds, a "+" button for each and a return button. The owning window hooks its handlers
 * with the Init*Event methods; the "+" buttons then open the shop on the matching tab.
 */
using System;
using UnityEngine;

public class ShopTopUI : MonoBehaviour
{
    /// <summary>
    /// Where the owning windows put the bar under their top-bar parent.
    /// </summary>
    public static Vector3 LocalPos = new Vector3(0, -37, 0);

    [SerializeField]
    private UILabel m_beanLabel;
    [SerializeField]
    private UILabel m_diamondLabel;
    [SerializeField]
    private GameObject m_returnBtn;

    /// <summary>
    /// The window the bar belongs to.
    /// </summary>
    [HideInInspector]
    public BaseUI mParentUI;

    private Action m_kReturnEvent;
    private Action m_kClickGoldEvent;
    private Action m_kClickDiamondEvent;

    void Update()
    {
        m_beanLabel.text = GDM.GameData.BeanNum.ToString();
        m_diamondLabel.text = GDM.GameData.DiamondNum.ToString();
    }

    public void ShowReturnBtn(bool show)
    {
        NGUITools.SetActive(m_returnBtn, show);
    }

    public void InitReturnEvent(Action returnEvent)
    {
        m_kReturnEvent = returnEvent;
    }

    public void InitClickGoldEvent(Action clickGoldEvent)
    {
        m_kClickGoldEvent = clickGoldEvent;
    }

    public void InitDiamondEvent(Action clickDiamondEvent)
    {
        m_kClickDiamondEvent = clickDiamondEvent;
    }

    public void OnClickReturn()
    {
        if (m_kReturnEvent != null)
        {
            m_kReturnEvent();
        }
    }

    public void OnClickGold()
    {
        if (m_kClickGoldEvent != null)
        {
            m_kClickGoldEvent();
        }
        UIMgr.Get(UIPage.ShopPage).Open();
        UIMgr.Get<ShopUI>(UIPage.ShopPage).OnClickOpenBean();
    }

    public void OnClickDiamond()
    {
        if (m_kClickDiamondEvent != null)
        {
            m_kClickDiamondEvent();
        }
        UIMgr.Get(UIPage.ShopPage).Open();
        UIMgr.Get<ShopUI>(UIPage.ShopPage).OnClickOpenDiamond();
    }
}

/*
 * One decoration slot's marker in the decorating screen: the slot's icon and the line to its
 * furniture, placed by ConfigHomeDecorate.IconPos and LinePos; a tap selects the slot.
 */
using UnityEngine;

public class HomeDecorateItemComponent : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private GameObject m_line;

    [SerializeField]
    private GameObject m_selected;

    private HomeDecorateroomUI m_ui;
    private ConfigHomeDecorate m_decorateInfo;

    public ConfigHomeDecorate DecorateInfo
    {
        get { return m_decorateInfo; }
    }

    public void Init(HomeDecorateroomUI ui, ConfigHomeDecorate decorateInfo)
    {
        m_ui = ui;
        m_decorateInfo = decorateInfo;
        // Without an icon neither its sprite nor its position is set; the line is still placed on
        // its own.
        if (m_icon != null)
        {
            m_icon.spriteName = decorateInfo.Icon;
            m_icon.transform.localPosition = ParsePos(decorateInfo.IconPos);
        }
        if (m_line != null)
        {
            m_line.transform.localPosition = ParsePos(decorateInfo.LinePos);
        }
        // Clicks go to the icon when there is one, otherwise to this object itself, so a marker
        // without an icon still selects its slot.
        UIEventListener.Get(m_icon != null ? m_icon.gameObject : gameObject).onClick = ClickHandler;
        // Each Init clears the highlight; only a later SetSelected(true) shows it.
        SetSelected(false);
    }

    public void SetSelected(bool selected)
    {
        if (m_selected != null)
        {
            m_selected.SetActive(selected);
        }
    }

    private void ClickHandler(GameObject go)
    {
        // Before Init m_ui is null, and a tap does nothing.
        if (m_ui != null)
        {
            m_ui.SelectDecorate(this);
        }
    }

    /// <summary>
    /// "x,y" as signed integers, e.g. "20,-145".
    /// </summary>
    private static Vector3 ParsePos(string pos)
    {
        if (string.IsNullOrEmpty(pos))
        {
            return Vector3.zero;
        }
        string[] parts = pos.Split(',');
        int x = 0, y = 0;
        // Any other count of parts gives the origin, so "20,-145,3" yields (0,0,0). A part that
        // fails to parse leaves its coordinate 0, so "20,abc" yields (20,0,0).
        if (parts.Length == 2)
        {
            int.TryParse(parts[0], out x);
            int.TryParse(parts[1], out y);
        }
        return new Vector3(x, y, 0);
    }
}

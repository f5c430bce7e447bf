/*
 * One pre-run boost slot: the boost's icon and name, and how many of it the player has. A tap
 * uses one and starts the boost (PreWarPropManager); without one, the not-enough dialog.
 */
using UnityEngine;

public class PreWarItem : MonoBehaviour
{
    [SerializeField]
    private UISprite mIcon;
    [SerializeField]
    private UILabel mNameLabel;
    [SerializeField]
    private UILabel mCountLabel;

    private ConfigItem m_kConfig;
    private bool m_bShowCount;

    /// <summary>
    /// Shows kConfig, scaled by dScale and at dAlpha; bShowCount shows the count the player has.
    /// </summary>
    public void Init(ConfigItem kConfig, bool bShowCount, float dScale, float dAlpha)
    {
        m_kConfig = kConfig;
        m_bShowCount = bShowCount;
        // Each slot is named after its boost, so that a slot can be found by its item id.
        name = kConfig != null ? "PreWarItem" + kConfig.ItemId : name;
        transform.localScale = Vector3.one * dScale;
        if (mIcon != null)
        {
            mIcon.spriteName = kConfig != null ? kConfig.ItemIcon : string.Empty;
            mIcon.alpha = dAlpha;
        }
        if (mNameLabel != null)
        {
            mNameLabel.text = kConfig != null ? kConfig.ItemName : string.Empty;
        }
        UpdateRestPropCount();
    }

    public void UpdateRestPropCount()
    {
        if (mCountLabel == null)
        {
            return;
        }
        NGUITools.SetActive(mCountLabel.gameObject, m_bShowCount);
        mCountLabel.text = m_kConfig != null ? PlayerItemManager.getItemNumById(m_kConfig.ItemId).ToString() : "0";
    }

    public void OnClickUse()
    {
        if (m_kConfig == null)
        {
            return;
        }
        ConfigItem kItem = m_kConfig;
        PlayerItemManager.UseOneItem(kItem, FlowReason.UseInGameProp, COMMERCIAL_BUY_SCENE.PreWarProp_Not_Enough, () =>
        {
            PreWarPropManager.UsePreWarProp((PRE_WAR_TYPE)kItem.ItemValue);
            UpdateRestPropCount();
        });
    }
}

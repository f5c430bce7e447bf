/*
 * One running power-up on the game play page: its icon and a bar of the time it has left.
 */
using UnityEngine;

public class ItemProcessIcon : MonoBehaviour
{
    [SerializeField]
    private UISprite mIcon;
    [SerializeField]
    private UISlider mProgress;

    private BasePropItemEffect m_kEffect;

    public void Init(BasePropItemEffect kEffect)
    {
        m_kEffect = kEffect;
        if (mIcon != null && kEffect != null)
        {
            mIcon.spriteName = kEffect.EffectIconName;
        }
        UpdateProgress();
        NGUITools.SetActive(gameObject, true);
    }

    public void Hide()
    {
        m_kEffect = null;
        NGUITools.SetActive(gameObject, false);
    }

    void Update()
    {
        UpdateProgress();
    }

    private void UpdateProgress()
    {
        if (m_kEffect != null && mProgress != null)
        {
            mProgress.value = Mathf.Clamp01(m_kEffect.Progress);
        }
    }
}

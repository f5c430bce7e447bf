// Stand-in for the NGUI plug-in: UISlider, a progress bar from 0 to 1 drawn by a foreground widget
// over a background widget; a sprite foreground shows the value as its fill amount.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    [SerializeField] UIWidget mForeground;
    [SerializeField] UIWidget mBackground;
    [SerializeField] float mValue = 1f;

    public UIWidget foregroundWidget
    {
        get { return mForeground; }
        set { mForeground = value; Show(); }
    }

    public UIWidget backgroundWidget
    {
        get { return mBackground; }
        set { mBackground = value; }
    }

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); Show(); }
    }

    void Show()
    {
        UISprite fg = mForeground as UISprite;
        if (fg != null) fg.fillAmount = mValue;
    }
}

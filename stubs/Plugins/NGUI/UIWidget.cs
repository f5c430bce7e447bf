// Stand-in for the NGUI plug-in: UIWidget and the widgets built on it (UILabel, UISprite, UITexture).
// Nothing is drawn; each widget keeps the values the code sets (text, sprite name, size, alpha, depth).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    // Serialized, so that a prefab's clone carries them.
    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mDepth;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;

    public float alpha
    {
        get { return mColor.a; }
        set { mColor.a = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }

    // The widget's size in its own space.
    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    // Nothing is drawn, so there is no geometry to rebuild.
    public virtual void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    // The style template: the game's FontTemplateType value, which this assembly can't name.
    System.Enum mFontTemplateType;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public System.Enum fontTemplateType
    {
        get { return mFontTemplateType; }
        set { mFontTemplateType = value; }
    }
}

public class UISprite : UIWidget
{
    [SerializeField] string mSpriteName;
    [SerializeField] float mFillAmount = 1f;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }

    // The drawn fraction of a filled sprite, 0 to 1.
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

public class UITexture : UIWidget
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }
}

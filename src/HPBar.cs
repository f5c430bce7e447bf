/*
 * Drives a layered boss health slider. When a layer runs out, OnChangeShape refills the slider,
 * moves the old background sprite to the foreground, takes a new background from mBloodSliderPool
 * and updates the layer counter label. Pool entries 0 and 1 are used by index; higher layers draw
 * a random entry from 2 upward that differs from the previous draw.
 */
using UnityEngine;

public class HPBar : MonoBehaviour {
    [SerializeField]
    private UISlider mSlider;
    [SerializeField]
    private UISprite[] mBloodSliderPool = null;
    [SerializeField]
    private UILabel mLayerNumberLabel = null;
    public UILabel mBossNameLabel;
    public UISprite mHeadPic;
    float mValue;
    int mOldIndex = 0;
    int mPreIndex = -1;
    public float Value {
        set {
            mValue = value;
            // A value just under 1 counts as full, so float error does not keep mOldIndex from
            // resetting.
            if (mValue > 0.9999f)
            {
                mOldIndex = 0;
            }
            SetShape(mValue);
        }
    }

    private void SetShape(float curValue)
    {
    }

    private void OnChangeShape(int nIndex)
    {
        mSlider.value = 1f;

        UIWidget prepare = mSlider.backgroundWidget;
        prepare.gameObject.SetActive(true);
        UIWidget now = mSlider.foregroundWidget;
        now.gameObject.SetActive(false);

        // Swap: the old background becomes the foreground at foreground depth, and the newly
        // chosen sprite becomes the background.
        UIWidget temp = prepare;
        now = getRandomBloodBackgroundSprite(nIndex, temp);
        now.depth = (int)HPBarPanelDepth.BackgroundSprite;
        temp.depth = (int)HPBarPanelDepth.ForegroundSprite;

        mSlider.backgroundWidget = prepare = now;
        mSlider.foregroundWidget = now = temp;

        // Shows the layer number, e.g. nIndex 2 gives "X3"; hidden on the last layer (nIndex 0).
        mLayerNumberLabel.text = "X" + (nIndex + 1).ToString();
        mLayerNumberLabel.enabled = (nIndex > 0);
    }

    private UIWidget getRandomBloodBackgroundSprite(int nIndex, UIWidget prepare)
    {
        // Indices 0 and 1 are used as given; anything higher is replaced by a random pool index.
        if (nIndex > 1)
        {
            nIndex = getRandomIndex();
        }
        UIWidget now = mBloodSliderPool[nIndex];

        if (prepare == now)
        {
           return getRandomBloodBackgroundSprite(nIndex, prepare);
        }
        else
        { 
            now.gameObject.SetActive(true);
            return now;
        }
    }

    private int getRandomIndex() { 
        // Int Range excludes the upper bound, so the result is 2 through Length-1; redraws when it
        // equals the last pick.
        int nIndex = UnityEngine.Random.Range(2, mBloodSliderPool.Length);
        if (nIndex == mPreIndex)
        {
           return getRandomIndex();
        }
        else {
            mPreIndex = nIndex;
            return nIndex;
        }
    }

}

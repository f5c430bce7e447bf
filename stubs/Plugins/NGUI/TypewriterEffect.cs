// Stand-in for the NGUI plug-in: TypewriterEffect, which types the UILabel on its object out
// charsPerSecond characters a second; new text set on the label starts the typing over.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;

    UILabel mLabel;
    string mFullText;
    string mShown;
    float mTyped;       // characters typed so far, with the fraction
    bool mFinished;

    void Update()
    {
        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
            if (mLabel == null) return;
        }
        // Text the code set since the last frame is the new text to type.
        if (mFullText == null || mLabel.text != mShown)
        {
            mFullText = mLabel.text;
            mTyped = 0f;
            mFinished = false;
        }
        if (mFinished) return;
        mTyped += Mathf.Max(charsPerSecond, 1) * Time.deltaTime;
        int count = Mathf.Min(Mathf.FloorToInt(mTyped), mFullText.Length);
        mShown = mFullText.Substring(0, count);
        mLabel.text = mShown;
        mFinished = count >= mFullText.Length;
    }
}

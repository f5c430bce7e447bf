// Stand-in for the NGUI plug-in: UIToggle, a checkbox or radio button. A tap flips it; toggles that
// share a non-zero group are radio buttons: checking one unchecks the others.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> s_Active = new List<UIToggle>();

    public int group;
    // For a group: whether a tap may uncheck the checked one, leaving none checked.
    public bool optionCanBeNone;
    [SerializeField] bool mValue;

    public bool value
    {
        get { return mValue; }
        set
        {
            if (mValue == value) return;
            mValue = value;
            if (value && group != 0)
            {
                foreach (UIToggle t in s_Active.ToArray())
                    if (t != this && t.group == group && t.mValue) t.value = false;
            }
        }
    }

    void OnEnable()
    {
        if (!s_Active.Contains(this)) s_Active.Add(this);
    }

    void OnDisable()
    {
        s_Active.Remove(this);
    }

    void OnDestroy()
    {
        s_Active.Remove(this);
    }

    void OnClick()
    {
        if (!enabled || UIButton.IsDisabled(gameObject)) return;
        if (group != 0 && mValue && !optionCanBeNone) return;
        value = !mValue;
    }
}

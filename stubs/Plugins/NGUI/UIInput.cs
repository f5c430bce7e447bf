// Stand-in for the NGUI plug-in: UIInput, a text field. Its label shows the value (or the default
// text when the value is empty); Submit hands the value to the nearest OnSubmit up the tree.
using System;
using System.Reflection;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    // Longest value kept; 0 means no limit.
    public int characterLimit;
    [SerializeField] string mValue = "";
    [SerializeField] string mDefaultText = "";

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = mValue.Length > 0 ? mValue : mDefaultText;
        }
    }

    // The user pressed enter: "OnSubmit" goes to the nearest object, this one or up the tree,
    // that has a component with such a method (NGUI views wire the submit handler this way).
    public void Submit()
    {
        for (Transform t = transform; t != null; t = t.parent)
        {
            foreach (MonoBehaviour mb in t.GetComponents<MonoBehaviour>())
            {
                if (mb == null || mb == this || !HasMethod(mb.GetType(), "OnSubmit")) continue;
                t.gameObject.SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver);
                return;
            }
        }
    }

    static bool HasMethod(Type type, string name)
    {
        for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            if (t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) != null)
                return true;
        return false;
    }
}

// Stand-in for the NGUI plug-in: UIButton. No colliders decide taps here: isEnabled is the
// component's own enabled flag, and a disabled button makes its object ignore taps.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    // True when a tap on go should be ignored: it carries a disabled UIButton.
    public static bool IsDisabled(GameObject go)
    {
        if (go == null) return false;
        UIButton b = go.GetComponent<UIButton>();
        return b != null && !b.isEnabled;
    }
}

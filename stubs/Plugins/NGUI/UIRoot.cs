// Stand-in for the NGUI plug-in: UIRoot, the root of the UI tree, which says how the UI fits the
// screen.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public bool fitHeight = true;
}

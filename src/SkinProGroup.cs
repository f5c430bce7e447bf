/*
 * One bonus row; SetValue only replaces its label text.
 */
using UnityEngine;

public class SkinProGroup : MonoBehaviour {

    public UILabel label;
    public void SetValue(string labelText)
    {
        label.text = labelText;
    }

}

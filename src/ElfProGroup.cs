/*
 * Shows a label and a row of 15 progress cells. Awake clones the gridSB template 15 times under
 * the grid. SetValue hides every cell, shows the first overallValue cells and then lights the
 * gridSF child on the first initialValue of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ElfProGroup : MonoBehaviour
{
    public UISlider nextProcess;
    public UISlider curProcess;
    public UILabel label;
    public GameObject gridSB;
    public UIGrid grid;
    public List<GameObject> gridSBList = new List<GameObject>();

    void Awake()
    {
        CearteGridCount();
    }

    public void SetValue(float curPro, float nextPro, string labelText, float initialValue, float overallValue)
    {
        label.text = labelText;
        for (int i = 0; i < gridSBList.Count; i++)
        {
            gridSBList[i].SetActive(false);
            gridSBList[i].transform.Find("gridSF").gameObject.SetActive(false);
        }

        // Float bounds act like rounding up: overallValue 5 shows cells 0 to 4, and 2.5 shows
        // three cells.
        for (int i = 0; i < overallValue; i++)
        {
            gridSBList[i].SetActive(true);
        }

        for (int i = 0; i < initialValue; i++)
        {
            if (initialValue <= 0) return;
            gridSBList[i].transform.Find("gridSF").gameObject.SetActive(true);
        }
    }

    void CearteGridCount()
    {
        for (int i = 0; i < 15; i++)
        {
            GameObject obj = (GameObject)Instantiate(gridSB);
            gridSBList.Add(obj);
            obj.transform.SetParent(grid.transform);
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localEulerAngles = Vector3.zero;
            obj.transform.localScale = Vector3.one;
        }
    }
}

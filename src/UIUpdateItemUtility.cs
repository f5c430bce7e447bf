/*
 * Fills a grid with one item per data entry: the first items already in the list are reused, the
 * rest are cloned from the source item under parent and added to the list, each gets its entry
 * through Setup, and items beyond the data are closed (kept in the list for later reuse). The grid
 * is then laid out again.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIUpdateItemUtility
{
    public static void UpdateItem<D, T>(List<D> dataList, List<T> items, GameObject sourceItemGo, Transform parent, UIGrid grid)
        where T : Component, IUtilityItem
    {
        int count = dataList != null ? dataList.Count : 0;
        for (int i = 0; i < count; i++)
        {
            if (i >= items.Count)
            {
                GameObject go = NGUITools.AddChild(parent.gameObject, sourceItemGo);
                go.SetActive(true);
                items.Add(go.GetComponent<T>());
            }
            items[i].Setup(dataList[i]);
        }

        for (int i = count; i < items.Count; i++)
        {
            items[i].CloseSelf();
        }

        if (grid != null)
        {
            grid.Reposition();
        }
    }
}

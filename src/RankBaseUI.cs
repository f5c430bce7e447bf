/*
 * Base for the rank panels: it holds the row template and grid that subclasses fill, and offers
 * empty virtual hooks.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankBaseUI : MonoBehaviour
{
	[SerializeField]
	protected GameObject mSourceItemGo;

	[SerializeField]
	protected UIGrid mGrid;

	public virtual void UpdateUI<T>(List<T> dataList)
	{
	}

	public virtual void OpenUI()
	{
	}

	public virtual void Close()
	{
	}
}

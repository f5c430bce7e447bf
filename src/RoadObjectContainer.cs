/*
 * Activates and places a container's child objects once its position is set: all children, or a
 * random m_iShowChildCount of them, optionally mirrored in x. The coroutine path spreads the work
 * over frames by yielding on each child, unless the container is near enough to the player, where
 * it runs the synchronous AfterSetPositionInfos. For each chosen child, theme-suffixed parts are
 * hidden and every RoadObjectGenerate beneath it generates its items.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class RoadObjectContainer : RoadPoolItem {
    [SerializeField]
    private int m_iShowChildCount;
	[SerializeField]
	private bool Mirror;

	public override IEnumerator AfterSetPositionInfosIEnumerator()
	{
		// Near items are built at once so they do not appear late on screen.
		bool bShouldShowDirectly = RoadController.Instance.ShouldShowItemDirectly (this);
		if (bShouldShowDirectly) {
			AfterSetPositionInfos();
		} else {
			// With Mirror, flip is -1 or 1: Random.Range(0, 2) returns 0 or 1, giving 0*2-1 = -1
			// or 1*2-1 = 1. One flip applies to all children.
			int flip = 1;
			if (Mirror) {
				//随机出现在道路的左右两侧
				flip = UnityEngine.Random.Range (0, 2) * 2 - 1;
			}
			if(gameObject.activeInHierarchy) {
				int iChildCount = this.transform.childCount;
				// With no more children than m_iShowChildCount, all are shown. Otherwise all are
				// hidden first, and m_iShowChildCount of them are picked by RandomUtil.
				if (iChildCount <= m_iShowChildCount) {
					for (int i = 0; i < iChildCount; i++) {
						Transform ts = transform.GetChild (i);
						yield return GenerateRoadObjectIEnumerator (ts, flip);
					}
				}
				else {
					//整体＋随机
					for (int i = 0; i < iChildCount; i++) {
						NGUITools.SetActive (transform.GetChild (i).gameObject, false);
					}
					
					List<ChildRandomObject> childList = new List<ChildRandomObject> ();
					for (int i = 0; i < iChildCount; i++) {
						ChildRandomObject childRandomObj = new ChildRandomObject ();
						// Every child gets the same weight.
						childRandomObj.Weight = 1;
						childRandomObj.index = i;
						childList.Add(childRandomObj);
					}
					//本身是随机出现一个，为了保证出现频率降低
					List<ChildRandomObject> randomList = RandomUtil.GetRandomList<ChildRandomObject>(childList, m_iShowChildCount);
					for (int i = 0; i < randomList.Count; i++) {
						Transform ts = transform.GetChild(randomList[i].index);
						yield return GenerateRoadObjectIEnumerator(ts, flip);
					}
				}
			}
		}
	}

    public override void AfterSetPositionInfos()
    {
		int flip = 1;
		if (Mirror) {
			//随机出现在道路的左右两侧
			flip = UnityEngine.Random.Range (0, 2) * 2 - 1;
		}
        if (gameObject.activeInHierarchy)
        {
            int iChildCount = this.transform.childCount;
            // Same selection as the coroutine version, done within one call.
            if (iChildCount <= m_iShowChildCount)
            {
                for (int i = 0; i < iChildCount; i++)
                {
                    Transform ts = transform.GetChild(i);
                    GenerateRoadObject(ts, flip);
                }
            }
            else
            {
                //整体＋随机
				for (int i = 0; i < iChildCount; i++)
					NGUITools.SetActive(transform.GetChild(i).gameObject, false);
                List<ChildRandomObject> childList = new List<ChildRandomObject>();
                for (int i = 0; i < iChildCount; i++)
                {
                    ChildRandomObject childRandomObj = new ChildRandomObject();
                    childRandomObj.Weight = 1;
                    childRandomObj.index = i;
                    childList.Add(childRandomObj);
                }
                //本身是随机出现一个，为了保证出现频率降低
                List<ChildRandomObject> randomList = RandomUtil.GetRandomList<ChildRandomObject>(childList, m_iShowChildCount);
                for (int i = 0; i < randomList.Count; i++)
                {
                    Transform ts = transform.GetChild(randomList[i].index);
                    GenerateRoadObject(ts, flip);
                }
            }
        }
	}

    private void GenerateRoadObject(Transform ts, int flip)
    {
        Vector3 position = ts.localPosition;
        // Flip -1 mirrors the child across the container: local x 1.5 becomes -1.5.
        position.x = position.x * flip;
        ts.localPosition = position;
        NGUITools.SetActive(ts.gameObject, true);
        
        // When no theme is triggered and a suffix is set, every transform under ts, ts included,
        // whose name contains the suffix is deactivated.
        if (!ISingleton<SceneThemeMgr>.Instance.IsTriggerTheme())
        {
            //解决道路相关物件主题背景问题
            string suffixName = ISingleton<SceneThemeMgr>.Instance.SuffixName;
            if (!string.IsNullOrEmpty(suffixName))
            {
                Transform[] childs = ts.GetComponentsInChildren<Transform>();
                if (childs != null && childs.Length > 0)
                {
                    foreach (var item in childs)
                    {
                        if (item.name.Contains(suffixName))
                            item.gameObject.SetActive(false);
                    }
                }
            }
        }

        // GetComponentsInChildren without includeInactive skips inactive objects, so generators on
        // parts hidden above do not run.
        RoadObjectGenerate[] arrGenerate = ts.GetComponentsInChildren<RoadObjectGenerate>();
        if(arrGenerate != null)
        {
            for(var i=0; i<arrGenerate.Length; ++i)
                arrGenerate [i].GenerateItem (this, m_kBelongTrackPiece);
        }
    }

    private IEnumerator GenerateRoadObjectIEnumerator(Transform ts, int flip)
    {
        Vector3 position = ts.localPosition;
        position.x = position.x * flip;
        ts.localPosition = position;
        NGUITools.SetActive(ts.gameObject, true);

        if (!ISingleton<SceneThemeMgr>.Instance.IsTriggerTheme())
        {
            //解决道路相关物件主题背景问题
            string suffixName = ISingleton<SceneThemeMgr>.Instance.SuffixName;
            if (!string.IsNullOrEmpty(suffixName))
            {
                Transform[] childs = ts.GetComponentsInChildren<Transform>();
                if (childs != null && childs.Length > 0)
                {
                    foreach (var item in childs)
                    {
                        if (item.name.Contains(suffixName))
                            item.gameObject.SetActive(false);
                    }
                }
            }
        }

        RoadObjectGenerate[] arrGenerate = ts.GetComponentsInChildren<RoadObjectGenerate>();
        if (arrGenerate != null)
        {
            for (var i = 0; i < arrGenerate.Length; ++i)
            {
                // Each generator's coroutine runs to completion before the next starts.
                yield return arrGenerate[i].GenerateItemIEnumerator(this, m_kBelongTrackPiece);
            }
        }
    }
}   

/// <summary>
/// Selection entry that pairs a child's index with a weight read through GetWeight.
/// </summary>
public class ChildRandomObject : RandomObject
{
    public int index;
    public int Weight;
    //权重，越大出现几率越低
    public int GetWeight()
    {
        return Weight;
    }
}

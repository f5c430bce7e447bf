/*
 * Records, in the editor, the positions of marker child transforms in a prefab root's local space,
 * plus the last marker's rotation. This lets another transform be placed at the end of this object
 * at runtime. CreateData fills mLocalPaths and mVcRotition from GetRoadPathPoints. LinkSelf reads
 * the last entry, so CreateData must have run and found at least one marker; with an empty array
 * the index Length - 1 is -1 and throws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObstacleDefineData : MonoBehaviour {
	public Vector3[] mLocalPaths; 
	public Vector3	 mVcRotition;

	/// <summary>
	/// 在编辑器下调用，将组件内的数据被序列化到Prefab中
	/// </summary>
	/// <param name="prefab"></param>
	public void CreateData(GameObject prefab) {
        List<Transform> kRoadPaths = GetRoadPathPoints(transform);

        int iPointNum = kRoadPaths.Count;
		mLocalPaths = new Vector3[iPointNum];
		for(int i = 0; i < iPointNum; i++) {
			Vector3 vcWorldPos = kRoadPaths[i].position;
			// Stored relative to the prefab root rather than in world space, so the data stays
			// valid wherever the prefab is later placed.
			mLocalPaths[i] = prefab.transform.InverseTransformPoint(vcWorldPos);
            // True only on the final iteration, so the stored rotation is the last marker's.
            if (i >= iPointNum - 1)
            {
				mVcRotition = kRoadPaths[i].rotation.eulerAngles;
			}
		}
	}

	public void LinkSelf(Transform trans) {
		//断开子物件，使用其世界坐标
		Transform oldParent = trans.parent;
		// Parenting under this object makes localRotation below relative to this object; the old
		// parent is restored afterwards.
		trans.parent = transform;
		//得到子物体的坐标
		Vector3 vcWorldPos = mLocalPaths[mLocalPaths.Length - 1];
		//设置子物体的位置为自己局部坐标转换的位置
		trans.position = transform.TransformPoint(vcWorldPos);
		//设置旋转
		trans.localRotation = Quaternion.Euler(mVcRotition);
		//还原child
		trans.parent = oldParent;
		trans.localScale = Vector3.one;
	}

    /// <summary>
    /// Depth-first walk that includes the root itself and keeps any transform whose name contains
    /// either substring. The result is sorted with string.CompareTo, so numbers compare by
    /// characters: "jumm10" sorts before "jumm2".
    /// </summary>
    public static List<Transform> GetRoadPathPoints(Transform kRootTran)
    {
        List<Transform> result = new List<Transform>();
        Stack<Transform> kStack = new Stack<Transform>();
        kStack.Push(kRootTran);
        while (kStack.Count > 0)
        {
            Transform kItem = kStack.Pop();
            if (kItem.gameObject.name.Contains("jumm") || kItem.gameObject.name.Contains("dumm"))
                result.Add(kItem.transform);
            for (int i = 0; i < kItem.childCount; i++)
            {
                kStack.Push(kItem.GetChild(i));
            }
        }
        result.Sort((x, y) => x.name.CompareTo(y.name));
        return result;
    }
}

/*
 * Chains a road's child pieces end to end, in edit mode too. It relinks on Awake and again
 * whenever the child count changes.
 */
using System.Collections.Generic;
using UnityEngine;
[ExecuteInEditMode]
public class LinkRoadContainer:MonoBehaviour {
	private int m_iCurrentRoadCount;
	void Awake ()
	{
		LinkContainer ();
	}
	private void Update()
	{
		if (transform.childCount != m_iCurrentRoadCount) {
			LinkContainer ();
		}
	}
	private void LinkContainer ()
	{
		m_iCurrentRoadCount = transform.childCount;
		List<Transform> listTemp = new List<Transform> ();
		for (int i = 0; i < transform.childCount; ++i) {
			listTemp.Add (transform.GetChild (i));
		}
		// string.CompareTo compares text, not numbers, so children named "0","1","2","10" end up
		// ordered 0,1,10,2.
		listTemp.Sort (delegate(Transform x, Transform y) {
			return x.name.CompareTo (y.name);
		});
		if (listTemp.Count > 0) {
			// Only the first piece is anchored at the origin; each later piece is placed through
			// its predecessor's LinkSelf.
			listTemp [0].position = Vector3.zero;
			listTemp [0].rotation = Quaternion.identity;
			if (listTemp.Count > 1) {
				// The last piece never calls LinkSelf, so it needs no TrackpieceDefinedData for
				// this loop.
				for (int i = 0; i < listTemp.Count - 1; ++i) {
					TrackpieceDefinedData data = listTemp [i].GetComponent<TrackpieceDefinedData> ();
					if (data != null) {
						data.LinkSelf (listTemp [i + 1]);
					} else {
						Debug.LogError ("路段预制必须包含TrackpieceDefineData脚本");
					}
				}
			}
		}
	}
}

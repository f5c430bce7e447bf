/*
 * Lays out a ring of pooled coin items around a centre point in the object's local X-Y plane and
 * keeps them in a list until the object is despawned. Loading road data calls SetStringData, which
 * reads the prefab name, centre, radius and coin count. It then calls AfterSettingStringData,
 * which during play runs InitData and LayoutCoins. The activation counter rises when coins are
 * laid out and falls on despawn, so a second load without a despawn is refused. OnDrawGizmos
 * traces the same CalcCircleCurve points in world space.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinCircleCurve : IRoadObject
{
	// Default prefab of coins.
	[SerializeField]
	protected string coinPrefabName = "Prefabs/Prop/GoldItem";

	[SerializeField]
	protected float circleRange = 3f;					// Circle radius.
	[SerializeField]
	protected Vector3 vctCenterOfCircle = new Vector3(0f, 5f, 0f);	// The center of the circle.

	// The total number of coins.
	[SerializeField]
	protected int numberOfCoins = 10;

	// Save coins to make it conveninet to dispose.
	protected List<Transform> coins = new List<Transform>();


	/*
	 * Layout the coins in the circle.
	 */
	protected virtual void LayoutCoins()
	{
		// Coin i sits at angle i*360/numberOfCoins, so 10 coins are 36° apart; a count of zero or
		// less creates no coins.
		for (int i = 0; i < numberOfCoins; ++i)
		{
			RoadPropItem coinItem = RoadPackage.GenerateItem<RoadPropItem>(coinPrefabName, m_kBelongTrackPiece, this);
			Transform coin = coinItem != null ? coinItem.transform : null;
			if (coin != null)
			{
				coin.parent = transform;
				// With the defaults, coin 0 at angle 0 lands straight above the centre at (0, 8,
				// 0).
				coin.localPosition = CalcCircleCurve(i * 360.0f / numberOfCoins, vctCenterOfCircle, circleRange);
				
				if (coinItem != null)
				{
					// The mesh yaw is 30° times the index, so with 10 coins coin 9 turns 270°.
					coinItem.SetGoldMeshRotation(Quaternion.Euler(0, i * 30, 0));
				}

				// Only coins that were actually generated are kept; a null item is skipped and
				// leaves no gap in the list.
				coins.Add(coin);
			}
		}
	}


	public override void OnDespawnRoadPoolItem()
	{
		base.OnDespawnRoadPoolItem();
		
		// This undoes the increment in AfterSettingStringData, so the next load can lay out coins
		// again.
		activation--;

		// This drops the references only; the coin objects are not destroyed here.
		coins.Clear();
	}
	

	/*
	 * Calculate the position on the curve.
	 */
	public static Vector3 CalcCircleCurve(float dAngle, Vector3 centerPos, float dCircleRange)
	{
		// Angle 0 points along +Y and grows toward +X: sin gives x and cos gives y. For example,
		// 90° with radius 3 around (0,5,0) gives (3,5,0), and z is left unchanged.
		float fAngle = dAngle * Mathf.Deg2Rad;
		return centerPos + new Vector3(Mathf.Sin(fAngle) * dCircleRange, Mathf.Cos(fAngle) * dCircleRange, 0);
	}


	// Editor only
	public void OnDrawGizmos()
	{
		DrawCurve(Color.yellow);
		Gizmos.color = Color.red;
		Gizmos.DrawSphere(transform.position, 0.5f);
	}

	protected virtual void DrawCurve(Color color)
	{
		Gizmos.color = color;
		// The first point, at angle 0, is the same as the loop's first point, so lines join
		// successive coin positions up to (n-1)*360/n, turned into world space by TransformPoint.
		Vector3 prePos = transform.TransformPoint(CalcCircleCurve(0, vctCenterOfCircle, circleRange));
		for (int i = 0; i < numberOfCoins; ++i)
		{
			Vector3 curPos = transform.TransformPoint(CalcCircleCurve(i * 360.0f / numberOfCoins, vctCenterOfCircle, circleRange));
			Gizmos.DrawLine(prePos, curPos);
			prePos = curPos;
		}
	}


	// For save and load road data.


	public override TriggerBaseStruct GetStringData()
	{
		TriggerBaseStruct structData = new TriggerBaseStruct();

		// Each field goes into a one-element array; SetStringData accepts only arrays of exactly
		// that length.
		structData.m_strDatas = new string[] { coinPrefabName };
		structData.m_vct3Datas = new Vector3[] { vctCenterOfCircle };
		structData.m_fDatas = new float[] { circleRange };
		structData.m_iDatas = new int[] { numberOfCoins };

		return structData;
	}

	public override void SetStringData(TriggerBaseStruct data)
	{
        if (data == null)
            return;

        // A null array, or one of another length, leaves the field at its current value.
        if (data.m_strDatas != null && data.m_strDatas.Length == 1)
		{
			coinPrefabName = data.m_strDatas[0];
		}
        if (data.m_vct3Datas != null && data.m_vct3Datas.Length == 1)
		{
			vctCenterOfCircle = data.m_vct3Datas[0];
		}
        if (data.m_fDatas != null && data.m_fDatas.Length == 1)
		{
			circleRange = data.m_fDatas[0];
		}
        if (data.m_iDatas != null && data.m_iDatas.Length == 1)
		{
			numberOfCoins = data.m_iDatas[0];
		}

		AfterSettingStringData();
	}

	protected void AfterSettingStringData()
	{
		if (Application.isPlaying)		// Only excuted while runnig.
		{
			// InitData runs before the activation check and the layout.
			InitData();

            // A value of 1 means coins are already laid out with no despawn since; the error is
            // logged and layout is skipped, so no second set appears.
            if (activation == 1)
            {
                // 上一个流程可能出错了，有piece的ondespawn没调用
                Debug.LogError("CoinCircleCurve  被激活的两次 " + Utils.GetObjectName(transform));
                return;
            }
			activation++;
			LayoutCoins();
		}
	}
}

/*
 * Builds a spring of coins: mLapCount laps of numberOfCoins each, with z rising by mZSpacing per
 * coin. bReverse mirrors the turning direction. The save format adds the z spacing, the lap count
 * and the reverse flag to the base fields. Loading still ends in the inherited
 * AfterSettingStringData, which lays out once per activation.
 */
using UnityEngine;


/*
 * Generate a screw curve.
 * (ps: Like a spring.)
 */
public class CoinScrewCurve : CoinCircleCurve
{
	[SerializeField]
	protected bool bReverse = false;
	[SerializeField]
	protected int mLapCount = 3;			// Number of laps
	[SerializeField]
	protected float mZSpacing = 2f;		// The spacing in z
	
	public CoinScrewCurve() : base()
	{

	}
	
	/*
	 * Layout the coins in the circle.
	 */
	protected override void LayoutCoins()
	{
		// Starting at -mZSpacing lets the first increment put coin 0 at z = 0. For example, 10
		// coins, 3 laps and spacing 2 give 30 coins at z = 0, 2, … 58.
		float z = -mZSpacing;
		for (int j = 0; j < mLapCount; ++j)
		{
			for (int i = 0; i < numberOfCoins; ++i)
			{
				z += mZSpacing;
				RoadPropItem coinItem = RoadPackage.GenerateItem<RoadPropItem>(coinPrefabName, m_kBelongTrackPiece, this);
				Transform coin = coinItem != null ? coinItem.transform : null;
				if (coin != null)
				{
					coin.parent = transform;
					float angle = i * 360.0f / numberOfCoins;
					if (bReverse)
					{
						// Negating the angle flips the sign of x (sin(-a) = -sin a) and keeps y,
						// so the spiral turns the other way.
						angle *= -1;
					}
					coin.localPosition = CalcScrewCurve(angle, vctCenterOfCircle, circleRange, z);

					if (coinItem != null)
					{
						// The yaw depends on the lap j, not on i, so all coins in one lap share a
						// mesh rotation.
						coinItem.SetGoldMeshRotation(Quaternion.Euler(0, j * 30, 0));
					}
					coins.Add(coin);
				}
			}
		}
	}


	// For save and load road data.


	public override TriggerBaseStruct GetStringData()
	{
		TriggerBaseStruct structData = new TriggerBaseStruct();

		structData.m_strDatas = new string[] { coinPrefabName };
		structData.m_vct3Datas = new Vector3[] { vctCenterOfCircle };
		// Array order is part of the format: floats are [circleRange, mZSpacing] and ints are
		// [numberOfCoins, mLapCount].
		structData.m_fDatas = new float[] { circleRange, mZSpacing };
		structData.m_iDatas = new int[] { numberOfCoins, mLapCount };
		structData.m_bDatas = new bool[] { bReverse };

		return structData;
	}

	public override void SetStringData(TriggerBaseStruct data)
	{
		if (data == null)
			return;

		// Each mismatched array logs an error and keeps the current value, and loading continues.
		// AfterSettingStringData still runs at the end.
		if (data.m_strDatas != null && data.m_strDatas.Length == 1)
		{
			coinPrefabName = data.m_strDatas[0];
		}
		else
		{
			Debug.LogError("Wrong save data object: " + name);
		}

		if (data.m_vct3Datas != null && data.m_vct3Datas.Length == 1)
		{
			vctCenterOfCircle = data.m_vct3Datas[0];
		}
		else
		{
			Debug.LogError("Wrong save data object: " + name);
		}

		if (data.m_fDatas != null && data.m_fDatas.Length == 2)
		{
			circleRange = data.m_fDatas[0];
			mZSpacing = data.m_fDatas[1];
		}
		else
		{
			Debug.LogError("Wrong save data object: " + name);
		}

		if (data.m_iDatas != null && data.m_iDatas.Length == 2)
		{
			numberOfCoins = data.m_iDatas[0];
			mLapCount = data.m_iDatas[1];
		}
		else
		{
			Debug.LogError("Wrong save data object: " + name);
		}

		if (data.m_bDatas != null && data.m_bDatas.Length == 1)
		{
			bReverse = data.m_bDatas[0];
		}
		else
		{
			Debug.LogError("Wrong save data object: " + name);
		}

		AfterSettingStringData();
	}
	

	/*
	 * Calculate the position on the curve.
	 */
	public static Vector3 CalcScrewCurve(float dAngle, Vector3 centerPos, float dCircleRange, float zValue)
	{
		float fAngle = dAngle * Mathf.Deg2Rad;
		// This is the circle formula plus a z offset taken from the caller.
		return centerPos + new Vector3(Mathf.Sin(fAngle) * dCircleRange, Mathf.Cos(fAngle) * dCircleRange, zValue);
	}
	
	protected override void DrawCurve(Color color)
	{
		Gizmos.color = color;
		// z is incremented before each point, so the gizmo's loop points sit at z = spacing,
		// 2*spacing, and so on, while coins start at 0.
		float z = 0.0f;
		Vector3 prePos = transform.TransformPoint(CalcScrewCurve(0, vctCenterOfCircle, circleRange, z));
		for (int j = 0; j < mLapCount; ++j)
		{
			for (int i = 0; i < numberOfCoins; ++i)
			{
				z += mZSpacing;
				float angle = i * 360.0f / numberOfCoins;
				if (bReverse)
				{
					angle *= -1;
				}
				Vector3 curPos = transform.TransformPoint(CalcScrewCurve(angle, vctCenterOfCircle, circleRange, z));
				Gizmos.DrawLine(prePos, curPos);
				prePos = curPos;
			}
		}
	}
}

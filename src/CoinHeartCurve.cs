/*
 * Reuses the ring machinery but places coins on a heart-shaped curve. The layout and gizmo
 * overrides call CalcHeartCurve in place of CalcCircleCurve. Loading, activation and despawn are
 * inherited unchanged.
 */
using UnityEngine;

public class CoinHeartCurve : CoinCircleCurve
{
	public CoinHeartCurve() : base()
	{

	}

	/*
	 * Layout the coins in the circle.
	 */
	protected override void LayoutCoins()
	{
		for (int i = 0; i < numberOfCoins; ++i)
		{
			RoadPropItem coinItem = RoadPackage.GenerateItem<RoadPropItem>(coinPrefabName, m_kBelongTrackPiece, this);
			Transform coin = coinItem != null ? coinItem.transform : null;
			if (coin != null)
			{
				coin.parent = transform;
				// Coins are spaced by equal parameter angle, not by equal distance along the
				// curve.
				coin.localPosition = CalcHeartCurve(i * 360.0f / numberOfCoins, vctCenterOfCircle, circleRange);

				if (coinItem != null)
				{
					coinItem.SetGoldMeshRotation(Quaternion.Euler(0, i * 30, 0));
				}
				coins.Add(coin);
			}
		}
	}

	/*
	 * Calculate the position on the curve.
	 */
	public static Vector3 CalcHeartCurve(float dAngle, Vector3 centerPos, float dCircleRange)
	{
		float fAngle = dAngle * Mathf.Deg2Rad;
		// circleRange scales the curve rather than acting as a radius. At 0° the offset is (0,
		// 5r). At 90° it is (16r, 4r), and at 180° it is (0, -17r). With r = 3, the 90° point lies
		// 48 units to the side.
		return centerPos + new Vector3(Mathf.Pow(Mathf.Sin(fAngle),3f)*16f*dCircleRange, (Mathf.Cos(fAngle)*13f-5f*Mathf.Cos(2f*fAngle)-2f*Mathf.Cos(3f*fAngle)-Mathf.Cos(4f*fAngle))*dCircleRange, 0);
	}

	protected override void DrawCurve(Color color)
	{
		Gizmos.color = color;
		Vector3 prePos = transform.TransformPoint(CalcHeartCurve(0, vctCenterOfCircle, circleRange));
		for (int i = 0; i < numberOfCoins; ++i)
		{
			// Points are converted to world space with TransformPoint, so the gizmo follows the
			// object's position, rotation and scale.
			Vector3 curPos = transform.TransformPoint(CalcHeartCurve(i * 360.0f / numberOfCoins, vctCenterOfCircle, circleRange));
			Gizmos.DrawLine(prePos, curPos);
			prePos = curPos;
		}
	}
}

/*
 * Builds a Catmull-Rom path from its children's positions in Awake and exposes position and
 * velocity along it. An optional AnimationCurve remaps the ratio before the spline is sampled.
 * Gizmos draw the curve and a sphere at the inspector value t.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RoadPathGizmos : MonoBehaviour
{
	CRSpline m_kStartCRSpline;
	[SerializeField]
	AnimationCurve m_kMoveCurve;
	[SerializeField]
	float t = 0;
	void Awake()
	{
		
		Vector3 [] arrPath = new Vector3[transform.childCount];
		for (int i = 0; i < transform.childCount; ++i) {
			arrPath [i] = transform.GetChild (i).position;
		}
		// Passes the temporary array without copying; every child is a spline point, so at least
		// four children are needed.
		m_kStartCRSpline = new CRSpline (ref arrPath ,  arrPath.Length);

	}
	public  void OnDrawGizmos()
	{
		DrawCurve ();
	}

	public Vector3 Interp(float dRatio)
	{
		float dRatioTemp = dRatio;
		if (m_kMoveCurve != null) {
			dRatioTemp = m_kMoveCurve.Evaluate (dRatio);
		}
			
		if (m_kStartCRSpline != null) {
			return m_kStartCRSpline.Interp (dRatioTemp);
		}
		// Zero is returned when Awake has not yet built the spline.
		return Vector3.zero ;
	}

	public Vector3 GetInitAngles()
	{
		// Depends on a child literally named "0".
		return transform.Find ("0").transform.eulerAngles;
	}

	public Vector3 Velocity(float dRatio)
	{
		float dRatioTemp = dRatio;
		if (m_kMoveCurve != null) {
			dRatioTemp = m_kMoveCurve.Evaluate (dRatio);
		}

		if (m_kStartCRSpline != null) {
			return m_kStartCRSpline.Velocity (dRatioTemp);
		}
		return Vector3.zero ;
	}
    private void DrawCurve()
    {
        Gizmos.color = Color.blue;
        // The polyline starts at the first child, a control point, so its first segment jumps to
        // where the curve begins at pts[1].
        Vector3 prev_vec = transform.GetChild(0).position;
        for (float dis = 0; dis <=1.0f ; dis += 0.01f)
        {
            Vector3 vec = m_kStartCRSpline.Interp(dis);
            Gizmos.DrawLine(prev_vec,vec);
            prev_vec = vec;
        }
        Vector3 drawCube = m_kStartCRSpline.Interp(t);
        Gizmos.DrawSphere ( drawCube,0.5f);
    }

}

/*
 * Asset holding an animation curve; Eveulate samples it and returns 0 when no curve is set.
 */
using UnityEngine;
public class ObstacleShinningCurve : ScriptableObject {
	[SerializeField]
	private AnimationCurve m_kShinningCurve;

	public float Eveulate(float dRatio){
		if(m_kShinningCurve == null){
			return 0;
		}
		return m_kShinningCurve.Evaluate (dRatio);
	}
}

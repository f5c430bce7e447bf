/*
 * Toggles the held effect on or off from a curve sampled by how close the obstacle is, once within
 * 50 units.
 */
using UnityEngine;
public class ObstacleShinningEffectGenerate : ObstacleEffectGenerate {
	//开始闪动的距离
	const float START_SHINNING_DISTANCE = 50;

	public ObstacleShinningCurve m_kObstacleShinningCurve;
	public void UpdateShinningStateByDistance(float distance){
		if(distance <= START_SHINNING_DISTANCE){
			// Ratio grows as distance shrinks: 50 gives 0, 25 gives 0.5, 0 gives 1. Beyond 50
			// nothing changes.
			float ratio = (START_SHINNING_DISTANCE - distance) / START_SHINNING_DISTANCE;
			float dAlphaRatio = m_kObstacleShinningCurve.Eveulate (ratio);

			//这里简单处理，直接控制
			if(m_kTargetEffect != null){
				// Shown only while the sampled curve value is above 0.5.
				m_kTargetEffect.gameObject.SetActive(dAlphaRatio > 0.5f);
			}
		}
	}

}

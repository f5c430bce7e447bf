/*
 * Plays a particle effect of the serialized type under this transform, creating it through
 * EffectControl only when none is held. RecycleEffect returns the effect to EffectControl and
 * clears the reference, so the next GenerateEffect creates a fresh one.
 */
using UnityEngine;

public class ObstacleEffectGenerate : MonoBehaviour {
	[SerializeField]
	private eEffectType m_kGenerateEffectType;
	protected Transform m_kTargetEffect;

	//编辑器下使用，编辑时，进行预览
	public void GenerateEffect(){
		if (m_kTargetEffect == null) {
			m_kTargetEffect = EffectControl.Instance.IgnoreExitCreateEffect (m_kGenerateEffectType, transform, 0, Vector3.zero, default(Quaternion));
		}

		if (m_kTargetEffect != null) {
			ParticleSystem[] arrParciles = m_kTargetEffect.GetComponentsInChildren<ParticleSystem> (); 
			for (int i = 0; i < arrParciles.Length; i++) {
				arrParciles [i].Play ();
			}
		}
	}
	public void RecycleEffect(){
		if(m_kTargetEffect != null){
			EffectControl.Instance.DespawnEffect (m_kGenerateEffectType, m_kTargetEffect);
			m_kTargetEffect = null;
		}
	}
}

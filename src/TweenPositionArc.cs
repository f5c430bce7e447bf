/*
 * Moves an object from its local position to a target over a given duration along a sideways arc.
 * It then places a sparkle effect under its parent at its position and destroys itself. Update
 * does nothing until startPlay is called.
 */
using UnityEngine;
using System.Collections;

public class TweenPositionArc : MonoBehaviour {
	AnimationCurve curve;
	Vector3 from;
	Vector3 to;
	float mF1;
	float mF2;
	float mFloat;
	float durationtime;
	bool isPlaying;
	float PassTime;

	public void startPlay(Vector3 toPos, float duration)
	{
		durationtime = duration;
		PassTime = 0;
		// The curve is 0 at both ends with a random peak in [-1, 1] at the midpoint. Scaled by
		// 200, it bends the path up to 200 units along local x.
		curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, Random.Range(-1.0f,1.0f)), new Keyframe(1f, 0));
		mFloat = 0f;
		mF1 = Random.Range(-5.0f, 5.0f);
		mF2 = Random.Range(0.0f, 5.0f);
		from = this.transform.localPosition;
		to = toPos;
		isPlaying = true;
	}

	void Update()
	{
		if (isPlaying)
		{
			if(PassTime < durationtime)
			{
				PassTime += Time.deltaTime;
				// The last step can overshoot the duration, so t is clamped. The effect fires on
				// the frame after t reaches 1.
				float t = Mathf.Clamp01(PassTime / durationtime);
				this.transform.localPosition = Vector3.Lerp (from, to, t) + new Vector3(curve.Evaluate(t) * 200f, 0, 0);
			}
			else
			{
				Transform effect = EffectControl.Instance.CreateEffect(eEffectType.wupingshanguang_EF, this.transform.parent.transform, 1);
				effect.transform.position = this.transform.position;
				Destroy(this.gameObject);
			}
		}
	}

	IEnumerator Destroy()
	{
			yield return new WaitForSeconds(0.2f);
			Destroy(this.gameObject);
	}
}

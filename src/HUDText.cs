/*
 * Shows floating damage numbers. Add reuses a finished entry from the queue or instantiates a copy
 * of mSourceLabel, then starts it at a world position showing the negated damage. Update advances
 * every active entry each frame and moves finished ones back to the queue. All entries share the
 * three animation curves set on this component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class HUDText : MonoBehaviour 
{
	[SerializeField]
	private AnimationCurve mAlphaCurve;
	[SerializeField]
	private AnimationCurve mScaleCurve;
	[SerializeField]
	private AnimationCurve mOffsetCurve;
	[SerializeField]
	private UILabel mSourceLabel;

	private Transform mSelfTrans;
	private List<HUDTextData> mShowTextList = new List<HUDTextData>();
	/// <summary>
	/// Finished entries waiting for reuse, so labels are instantiated only when this queue is
	/// empty.
	/// </summary>
	private Queue<HUDTextData> mChacheTextQ = new Queue<HUDTextData>();

	void Start()	{
		mSelfTrans = transform;
	}

	void Update()
	{
		int count = mShowTextList.Count;
		if (count > 0)
		{
			for (int i = 0; i < count; ++i)
			{
				if (mShowTextList [i].Fly ()) {
					mChacheTextQ.Enqueue(mShowTextList[i]);
					mShowTextList.Remove (mShowTextList [i]);
					count--;
				}
			}
		}
	}


	public void Add(int damage, float flyTime, Vector3 startPos)
	{
		HUDTextData textData = null;
		if (mChacheTextQ.Count > 0)
		{
			textData = mChacheTextQ.Dequeue();
		}
		else
		{
			var label = Object.Instantiate(mSourceLabel);
            textData = new HUDTextData(label, mSelfTrans, mOffsetCurve, mAlphaCurve, mScaleCurve);
		}

		if (textData != null)
		{
			// Damage is negated for display, so 25 shows as "-25".
			textData.Init(flyTime, -damage, startPos);
			mShowTextList.Add(textData);
		}
	}
}




/// <summary>
/// Holds one label's flight state: start time, duration, start position and the curves that shape
/// it.
/// </summary>
class HUDTextData
{
	// The label for show.
	UILabel label;

	// flying time
	float flyTime = 0f;
	// current time
	float curTime = 0f;
	// fly start time.
	float startTime = 0f;

	// fly start position.
	Vector3 startFlyPos = Vector3.zero;

	// curve for text fly curve.
	AnimationCurve offsetCurve;
	AnimationCurve alphaCurve;
	AnimationCurve scaleCurve;

    public HUDTextData(UILabel mLabel, Transform parent, AnimationCurve ocv, AnimationCurve acv, AnimationCurve scv)
	{
		label = mLabel;
        label.transform.parent = parent;
		label.gameObject.SetActive(false);

		offsetCurve = ocv;
		scaleCurve = scv;
		alphaCurve = acv;
    }

    public void Init(float flyTime, int flyNumber, Vector3 startPos)
    {
        // The start position is kept so each frame's offset is applied from it rather than added
        // up.
        label.transform.position = startFlyPos = startPos;
		this.flyTime = flyTime;
		this.startTime = Time.time;
		label.text = flyNumber.ToString();
		label.gameObject.SetActive(true);
	}



	/// <summary>
	/// Fly excute.
	/// </summary>
	/// <returns><c>true</c>, if the fly has finished, <c>false</c> otherwise.</returns>
	public bool Fly()
	{
		float progress = 0f;
		if (Time.time - startTime <= flyTime)
		{
			// Progress runs 0 to 1; e.g. 0.3 s into a 0.6 s flight gives 0.5 for all three curves.
			progress = (Time.time - startTime) / flyTime;
			label.alpha = alphaCurve.Evaluate(progress);
			// The scale curve value is doubled.
			label.transform.localScale = Vector3.one * scaleCurve.Evaluate(progress) * 2f;
			label.transform.position = startFlyPos + Vector3.up * offsetCurve.Evaluate(progress);
			return false;
		}
		else
		{
            // Hidden once time is up; returning true tells Update to move it to the reuse queue.
            label.gameObject.SetActive(false);
			return true;
		}
	}
}

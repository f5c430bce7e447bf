/*
 * Follows the same swinging, height-curved path as Bullet, starting from StartPos. It stores the
 * pool path and damage given to Init and tilts only when bBolletRotate is set. When its range ends
 * it hands itself back through SkillControl.DespawnSkill, using bulletPath to return it.
 */
using UnityEngine;

public class NewBossBullet : MonoBehaviour
{
    public bool bBolletRotate;
    [HideInInspector]
    public string bulletPath;

    [HideInInspector]
    public int Demage;

    /// <summary>
    /// Path distance covered per second.
    /// </summary>
    public float Speed = 20;//x对角度cos，z对角度sin

    public float swing = 3f;

    public float MaxY = 3f;

    /// <summary>
    /// Heading in degrees about y: 0 moves along +z and 90 along +x.
    /// </summary>
    public float angle = 0;

    public AnimationCurve MoveCurv;

    public AnimationCurve YCurv;

    public float cycleDistance = 20;

    private float destroyDistance = 30f;

    private float DistanceToStart = 0f;

    private Vector3 CurPos;


    private Vector3 StartPos;

    private Vector3 TargetPos;

    private float Length = 0f;//两点之间的距离

    /// <summary>
    /// A pitch for each YCurv key, equal to -10 times its in-tangent.
    /// </summary>
    private float[] KeyframeAngles;

    public BulletType bulletType = BulletType.FlyBullet;

    public void Init(string path, int demage)
    {
        bulletPath = path;
        Demage = demage;
        CurPos = transform.position;
        StartPos = transform.position;

        if (bulletType == BulletType.PointBullet)
        {
            // The player's position at spawn only sets Length; the motion still follows angle.
            // Sets how far a PointBullet travels before it is despawned.
            TargetPos = PlayerController.Instance.transform.position;
            Length = Vector3.Distance(transform.position, TargetPos);
        }
        else
        {
            Length = cycleDistance;
        }

        DistanceToStart = 0;

        Keyframe[] keyframes = YCurv.keys;
        KeyframeAngles = new float[keyframes.Length];
        for (int i = 0; i < keyframes.Length; i++)
        {
            KeyframeAngles[i] = -10 * keyframes[i].inTangent;
        }
    }

    void Update()
    {

        float CurvAngle = 0;
        // Computed before this frame's step. For example, a distance of 25 with cycleDistance 20
        // gives 0.25.
        float zeroToOne = ((DistanceToStart % cycleDistance) / cycleDistance);

        float swingDis = MoveCurv.Evaluate(zeroToOne) * swing;
        CurPos = transform.position;
        float incDis = Time.deltaTime * Speed;
        DistanceToStart += incDis;


        float sinAngle = Mathf.Sin(Mathf.Deg2Rad * angle);
        float cosAngle = Mathf.Cos(Mathf.Deg2Rad * angle);

        float flyHoriX = DistanceToStart * sinAngle;
        float flyHoriZ = DistanceToStart * cosAngle;
        float swingHoriX = swingDis * cosAngle;
        // The swing is perpendicular to the heading.
        float swingHoriZ = -swingDis * sinAngle;

        CurPos = new Vector3(
                            swingHoriX + flyHoriX,
                            transform.position.y,
                            flyHoriZ + swingHoriZ
                            );
        // Fraction of Length covered, wrapping each period; YCurv is sampled here.
        float ThisCircle = DistanceToStart % Length / Length;
        
        float posY = YCurv.Evaluate(ThisCircle) * MaxY;

        // When false, no rotation is written and the object keeps whatever rotation it had.
        if (bBolletRotate)
        {
            // First key at or after ThisCircle. If that is key 0 or no key matches, the pitch is
            // 0.
            int nextKeyTime = 0;
            for (int i = 0; i < YCurv.keys.Length; i++)
            {
                if (YCurv.keys[i].time >= ThisCircle)
                {
                    nextKeyTime = i;
                    break;
                }
            }
            if (nextKeyTime > 0)
            {
                var t = ((ThisCircle - YCurv.keys[nextKeyTime - 1].time) / (YCurv.keys[nextKeyTime].time -
                                                                           YCurv.keys[nextKeyTime - 1].time));

                if (bulletType == BulletType.PointBullet)
                {
                    if (DistanceToStart / Length < 1)
                    {
                        if (nextKeyTime == 1)
                        {

                            CurvAngle = Mathf.Lerp(KeyframeAngles[nextKeyTime - 1], KeyframeAngles[nextKeyTime],
                                t);
                        }
                        else
                        {
                            CurvAngle = Mathf.Lerp(KeyframeAngles[nextKeyTime - 1], KeyframeAngles[nextKeyTime],
                                t);
                        }
                    }
                }
                else
                {
                    if (nextKeyTime == 1)
                    {
                        CurvAngle = Mathf.Lerp(KeyframeAngles[nextKeyTime - 1], KeyframeAngles[nextKeyTime], t);
                    }
                    else
                    {
                        CurvAngle = Mathf.Lerp(KeyframeAngles[nextKeyTime - 1], KeyframeAngles[nextKeyTime], t);
                    }
                }
            }

            transform.localEulerAngles = new Vector3(CurvAngle, 0, 0);
        }
        CurPos.y = posY;

        // A PointBullet is despawned once it passes Length and is not moved again.
        if (bulletType == BulletType.PointBullet)
        {
            if (DistanceToStart > Length)
            {
                ISingleton<SkillControl>.Instance.DespawnSkill(bulletPath, transform);
                // Returning stops the position from being written to an object that has already
                // been handed back.
                return;
            }
        }
        // Applies to both types, so a PointBullet aimed farther than 30 units is despawned at 30.
        if (DistanceToStart > destroyDistance)
        {
            ISingleton<SkillControl>.Instance.DespawnSkill(bulletPath, transform);
            return;
        }

        // CurPos is an offset from the spawn point, with y replaced by the curve height.
        transform.position = CurPos + StartPos;


    }

    void OnTriggerEnter(Collider collider)
    {

    }

}

/*
 * Moves an object from StartPos along a heading of angle degrees. MoveCurv adds a sideways swing,
 * YCurv sets the height, and the tangents of YCurv's keys set the pitch. Init must run before
 * Update and can run again to reuse the object, since it resets the distance and clears particles
 * and trails. The object stops moving but stays in place once it passes Length (for a PointBullet)
 * or destroyDistance.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

    /// <summary>
    /// Path distance covered per second.
    /// </summary>
    public float Speed = 20;//x对角度cos，z对角度sin

    public float swing = 3f;


    [HideInInspector]
    public eEffectType EffectType;

    [HideInInspector]
    public int Demage;


    public float MaxY = 3f;

    /// <summary>
    /// Heading in degrees about y: 0 moves along +z and 90 along +x.
    /// </summary>
    public float angle = 0;


    public AnimationCurve MoveCurv;
    public AnimationCurve YCurv;

    /// <summary>
    /// Distance covered by one period of MoveCurv, and the YCurv period for a FlyBullet.
    /// </summary>
    public float cycleDistance = 20;
    private float destroyDistance = 30f;

    private float DistanceToStart = 0f;
    private Vector3 CurPos;
    

    private Vector3 StartPos;
    private Vector3 TargetPos;
    private float Length = 0f;//两点之间的距离

    public BulletType bulletType = BulletType.FlyBullet;

    private float[] KeyframeAngles;

    public void Init()//子弹类型初始化
    {
        CurPos = transform.position;
        StartPos = transform.position;
        
        if (bulletType == BulletType.PointBullet)
        {
            // The target is 10 units along +z from the spawn point, so Length is 10.
            TargetPos = transform.position + new Vector3(0, 0, 10);
            Length = Vector3.Distance(transform.position, TargetPos);
        }
        else
        {
            Length = cycleDistance;
        }

        DistanceToStart = 0;

        var particleSystems = GetComponentsInChildren<ParticleSystem>();
        foreach (var p in particleSystems)
        {
            p.Clear();
        }
        var trailRenderer = GetComponentsInChildren<TrailRenderer>();
        foreach (TrailRenderer t in trailRenderer)
        {
            t.Clear();
        }

        Keyframe[] keyframes = YCurv.keys;
        KeyframeAngles = new float[keyframes.Length];
        for (int i = 0; i < keyframes.Length; i++)
        {
            // A pitch in degrees for each key; for example, an in-tangent of 0.5 gives -5.
            KeyframeAngles[i] = -10 * keyframes[i].inTangent;
        }

    }

    void Update()
    {

        float CurvAngle = 0;
        // Computed before this frame's step, so the swing lags one frame behind. For example, a
        // distance of 25 with cycleDistance 20 gives 0.25.
        float zeroToOne = ((DistanceToStart % cycleDistance) / cycleDistance);

        float swingDis = MoveCurv.Evaluate(zeroToOne) * swing;
        CurPos = transform.position;
        float incDis = Time.deltaTime * Speed;
        DistanceToStart += incDis;


        float sinAngle = Mathf.Sin(Mathf.Deg2Rad * angle);
        float cosAngle = Mathf.Cos(Mathf.Deg2Rad * angle);

        float flyHoriX = DistanceToStart * sinAngle;
        float flyHoriZ = DistanceToStart * cosAngle;
        // The swing is perpendicular to the heading; at angle 0 it moves only along x.
        float swingHoriX = swingDis * cosAngle, swingHoriZ = -swingDis * sinAngle;

        CurPos = new Vector3(
                            swingHoriX + flyHoriX,
                            transform.position.y,
                            flyHoriZ + swingHoriZ
                            );
        // Fraction of Length covered, wrapping each period; this is the time at which YCurv is
        // sampled.
        float ThisCircle = DistanceToStart % Length / Length;
        
        float posY = YCurv.Evaluate(ThisCircle) * MaxY;


        // Finds the first key at or after ThisCircle. If that is key 0 or no key matches, the
        // pitch stays 0.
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
            // How far between the previous key and this one, used to blend their pitches.
            var t = ((ThisCircle - YCurv.keys[nextKeyTime - 1].time) / (YCurv.keys[nextKeyTime].time -
                                                                       YCurv.keys[nextKeyTime - 1].time));
            
            if (bulletType == BulletType.PointBullet)
            {
                // A PointBullet is tilted only during its first Length of travel.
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
        Debug.Log("CurvAngle = " + CurvAngle);

        CurPos.y = posY;

        if (bulletType == BulletType.PointBullet)
        {
            // Past its range, the position is frozen but the rotation still updates each frame.
            if (DistanceToStart > Length)
            {
                return;
            }
        }
        if (DistanceToStart > destroyDistance)
        {
            return;
        }

        // CurPos is an offset from the spawn point, with y replaced by the curve height.
        transform.position = CurPos + StartPos;


    }

    void OnTriggerEnter(Collider collider)
    {

    }

    void OnDestroy()
    {
        
    }
}

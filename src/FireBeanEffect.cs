/*
 * A GUI button fires ceil(dFireNum) bean copies under the pool object, each aimed at a random
 * point within dRange of a spot dForwardDistance ahead. Each copy gets a FireBeanItem carrying its
 * flight parameters and a completion callback. When an item reports its flight done, it is told to
 * fly back to this transform after dFlyBackDelayTime, and when that finishes it is removed and
 * destroyed. Firing again first destroys every bean still tracked.
 */
using UnityEngine;
using System.Collections.Generic;

public class FireBeanEffect : MonoBehaviour {

    [SerializeField]
    private Transform mToFireItem;
    [SerializeField]
    private float dForwardDistance;
    [SerializeField]
    private float dRange;
    [SerializeField]
    private float dFireNum;
    [SerializeField]
    private float dForwardSpeed;
    /// <summary>
    /// 重力参数
    /// </summary>
    [SerializeField]
    private float dBulletGravity;
    [SerializeField]
    private float dFlyBackTime = 0.5f;
    [SerializeField]
    private float dFlyBackDelayTime = 1f;

    /// <summary>
    /// 预设好的豆子对象池
    /// </summary>
    [SerializeField]
    private GameObject mBeanPool;

    private List<FireBeanItem> mBulletList;

	// Use this for initialization
	void Awake () 
    {
        mBulletList = new List<FireBeanItem>();
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(100, 100, 50, 50), "发射！"))
        {
            Fire();
        }
    }

    private void Fire()
    {
        ClearFireItems();

        // Because dFireNum is a float, 2.5 runs the loop three times.
        for (int i = 0; i < dFireNum; i++)
        {
            GameObject trans = NGUITools.AddChild(mBeanPool, mToFireItem.gameObject);
            trans.transform.position = transform.position;

            Vector2 dispVec = Random.insideUnitCircle * dRange;
            // The random offset lies in the local XZ plane, pushed dForwardDistance along local
            // forward, and TransformPoint turns it into world space for LookAt.
            Vector3 dispVec3 = new Vector3(dispVec.x, 0, dispVec.y + dForwardDistance);

            trans.transform.LookAt(transform.TransformPoint(dispVec3));

            // For example, a target 5 units away at speed 10 takes 0.5 s, and dForwardSpeed must
            // be non-zero. The launch speed -g*t/2 then solves v*t + g*t*t/2 = 0, which is zero
            // net height change over forwardTime under acceleration dBulletGravity.
            float forwardTime = dispVec3.magnitude / dForwardSpeed;

            //运动抛物线的初速度
            float velocity = -1 * dBulletGravity * forwardTime / 2;

            FireBeanItem item = trans.AddComponent<FireBeanItem>();
            item.SetMoveParam(velocity, dForwardSpeed, dBulletGravity, forwardTime, OnMoveItemEnd);
            mBulletList.Add(item);
        }
    }

    private void OnMoveItemEnd(FireBeanItem item)
    {
        item.FlyToHero(transform, dFlyBackTime, dFlyBackDelayTime, OnFlyBackFinish);
    }

    private void OnFlyBackFinish(FireBeanItem item)
    {
        // The check keeps an item that ClearFireItems already removed from being destroyed a
        // second time.
        if (mBulletList.Contains(item))
        {
            mBulletList.Remove(item);
            Destroy(item.gameObject);
        }
    }

    private void ClearFireItems()
    {
        if (mBulletList != null && mBulletList.Count > 0)
        {
            while (mBulletList.Count > 0)
            {
                // Destroy is deferred to the end of the frame, while the entry leaves the list at
                // once.
                Destroy(mBulletList[0].gameObject);
                mBulletList.RemoveAt(0);
            }
        }
    }
}

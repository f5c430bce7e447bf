/*
 * Spawns one randomly chosen plane at a time from the "Plane" pool, at this object's position and
 * rotation. The plane flies forward in its own space at speed units per second and is despawned
 * after liveTime seconds. A spawn attempt is made every invTime seconds, but only while no plane
 * is active.
 */
using PathologicalGames;
using UnityEngine;
using System.Collections;

public class PlaneMgr : MonoBehaviour {

    public Transform parent;
    public GameObject[] templates;

    public float speed = 1.0f;
    /// <summary>
    /// 飞行器生存时间
    /// </summary>
    public float liveTime = 10.0f;

    /// <summary>
    /// 飞行器间隔时间
    /// </summary>
    public float invTime = 5.0f;

    float curTime = 0.0f;

    SpawnPool pool = null;
    Transform plane = null;
    Vector3 startPos;

    // Use this for initialization
    void Start () {
        pool = PoolManager.Pools["Plane"];
    }
	
    // Update is called once per frame
    void Update()
    {
        if (null != plane)
        {
            plane.Translate(Vector3.forward * speed * Time.deltaTime);

        }
        curTime += Time.deltaTime;
        if (curTime < invTime)
        {
            return;
        }
        // The timer resets on every attempt, even when a plane is still flying and nothing spawns.
        curTime = 0.0f;

        

        // With liveTime 10 and invTime 5, a plane spawns at 5 seconds and the attempt at 10 is
        // skipped. The next spawn comes at 15 or 20, depending on whether the despawn at 15 runs
        // first.
        if (null == plane)
        {
            RandomOne();
        }
    }

    void RandomOne()
    {
        // The integer Random.Range excludes its upper bound, so any index from 0 to
        // templates.Length - 1 can be chosen.
        int randomIndex = Random.Range(0, templates.Length);
        plane = pool.Spawn(templates[randomIndex].transform);
        plane.position = transform.position;
        plane.rotation = transform.rotation;
        startPos = plane.position;

        StartCoroutine(delayRecycle());
    }

    IEnumerator delayRecycle()
    {
        // The coroutine clears plane after despawning, which lets Update spawn the next one.
        yield return new WaitForSeconds(liveTime);
        pool.Despawn(plane);
        plane = null;
    }
}

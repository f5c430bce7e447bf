/*
 * Creates one copy of the bullet prefab on the first call and, every TimeClip seconds, moves that
 * same copy back here and reinitialises it.
 */
using UnityEngine;

public class BulletCreaterForTest : MonoBehaviour
{
    public Bullet bullet;
    private GameObject BulletTest;
    private Bullet bulletBehaviour;
    public float TimeClip = 10f;

    private void Start()
    {
        // TimeClip is read only here, so later changes do not alter the rate.
        InvokeRepeating("CreateBullet", 0, TimeClip);
    }
    private void CreateBullet()
    {
        if(BulletTest==null)
        {
            BulletTest = (GameObject)Instantiate(bullet.gameObject, transform.position, Quaternion.identity);
            bulletBehaviour = BulletTest.GetComponent<Bullet>();
        }

        BulletTest.transform.position = transform.position;
        bulletBehaviour.Init();
       
    }

    void Update()
    {

    }
}

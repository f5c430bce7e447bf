/*
 * Sweeps a trigger volume backwards along z and clears what it touches. On enable it fixes a
 * target 35 units behind its start, moves there at 30 units per second, and deactivates itself on
 * arrival. Each collider that maps to a road pool item is despawned with a bean explosion effect
 * facing the player's rotation.
 */
using UnityEngine;

public class ClearEffect : MonoBehaviour
{

    private const float speed = 30f;

    private Vector3 endPos;

    
    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter(Collider collider)
    {
        var rpi = RoadPoolItem.GetRoadPoolItem2Despawn(collider.gameObject);
        if (rpi != null)
        {
            var rot = PlayerController.Instance.transform.rotation;
            EffectControl.Instance.CreateEffect(eEffectType.BeanExplosion, 
                                                null,
                                                10f,
                                                transform.position,
                                                rot);

            RoadPackage.DespawnRoadPoolItem(rpi);
        }
        // This counter goes up on every trigger enter, including colliders that are not road pool
        // items.
        GameRoundInfo.KickObstacleNum.Value ++;
    }


	void OnEnable () {
        endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 35);
	}

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, endPos, speed * Time.deltaTime);

        // The 0.1 tolerance ends the sweep once MoveTowards has reached the target.
        if (Vector3.Distance(transform.position, endPos) < 0.1f)
        {
            gameObject.SetActive(false);
        }
    }
}

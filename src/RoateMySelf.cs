/*
 * Spins the object about its own local axis; dRotateSpeed is degrees per second, so 90 gives a
 * quarter turn each second.
 */
using UnityEngine;

public class RoateMySelf : MonoBehaviour
{
    [SerializeField]
    private float dRotateSpeed;
    [SerializeField]
    private Vector3 vctRotateAxis;

    private void Update()
    {
        transform.Rotate(vctRotateAxis, dRotateSpeed * Time.deltaTime, Space.Self);
    }
}

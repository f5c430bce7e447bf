/*
 * Camera that starts backing along its local -Z after a left-button release, at 16 units per
 * second scaled by frame time, until a right-button release stops it.
 */
using UnityEngine;

public class RoadBuilderCamera : MonoBehaviour {
        private bool m_bMoving;
        private float speed = 16.0f;
        public void Update () 
        {		
                // If both buttons are released in one frame, the left button wins.
                if (Input.GetMouseButtonUp(0))
                {
                        m_bMoving = true;
                }
                else if (Input.GetMouseButtonUp(1))
                {
                        m_bMoving = false;
                }
                
                if (m_bMoving)
                {
                        transform.Translate(-1f * Vector3.forward * Time.deltaTime * speed);
                }
        }
}

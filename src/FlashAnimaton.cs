/*
 * Blinks a material by moving its colour alpha between 0 and 1 at ten units per second, turning
 * back at either end.
 */
using UnityEngine;

public class FlashAnimaton : MonoBehaviour {

    public Material mtl;
    private Color c;

    private float flashSpeed;
    private bool isAdd = true;
	
	// Update is called once per frame
	void Update () 
    {
        if (mtl != null)
        {
            flashSpeed = Time.deltaTime * 10;
            c = mtl.color;
            if (isAdd)
            {

                c.a += flashSpeed;

                // Alpha is not clamped and may overshoot by one frame's step before turning.
                if (c.a >= 1)
                {
                    isAdd = false;
                }
            }
            else
            {
                c.a -= flashSpeed;

                if (c.a <= 0)
                {
                    isAdd  = true;
                }
            }

            mtl.color = c;

        }
	}
}

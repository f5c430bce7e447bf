//playing animation at random time

using UnityEngine;
using System.Collections;

public class Thunder : MonoBehaviour
{

    Animator Ani;

    void Start()
    {
        Ani = GetComponent<Animator>();
        // OnEnable also starts Emission, so stop that loop before starting it here.
        StopCoroutine("Emission");
        StartCoroutine("Emission");
    }

    void Play()
    {
    }

    void OnEnable()
    {
        StartCoroutine("Emission");
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }

    IEnumerator Emission()
    {
        while (true)
        {
            // The first wait of at least 10 seconds means Ani is set by Start before it is used,
            // even though OnEnable starts this loop earlier.
            yield return new WaitForSeconds(Random.Range(10f, 15f));

            if (Ani)
            {
                // The int overload excludes 99, so 30 of the 99 values give a double flash, about
                // 30%.
                if (Random.Range(0, 99) < 30)
                {
                    Ani.SetTrigger("Emission");
                    // Fires the trigger a second time half a second later, for a second flash.
                    yield return new WaitForSeconds(0.5f);
                    Ani.SetTrigger("Emission");
                }
                else
                {
                    Ani.SetTrigger("Emission");
                }
            }
        }
    }
}

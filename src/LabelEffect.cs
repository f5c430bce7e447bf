/*
 * Restarts every child UITweener from its beginning each time the object is enabled; the tweeners
 * are collected once in Awake.
 */
using UnityEngine;

public class LabelEffect : MonoBehaviour
{
    UITweener[] tweens;

    void PlayAnim()
    {
        foreach (UITweener tween in tweens)
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    void OnEnable()
    {
        PlayAnim();
    }

    void Awake()
    {
        tweens = GetComponentsInChildren<UITweener>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Plays a tip bubble. It scales in, then after 0.4 s types the current text at 10 characters a
 * second. After 3 s more it scales back out and waits 0.5 s.
 */
using UnityEngine;
using System.Collections;

public class ElfTips : MonoBehaviour {
    public TweenScale tween;
    public UILabel label;
    public string text = string.Empty;

    public void Play() {
        // Stopping by name ends a sequence started by name, so calling Play again restarts from
        // the beginning.
        StopCoroutine("doPlay");
        StartCoroutine("doPlay");
    }

    IEnumerator doPlay() {
        gameObject.SetActive(true);
        tween.ResetToBeginning();
        tween.PlayForward();
        label.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.4f);

        label.text = text;
        label.gameObject.SetActive(true);
        // Any earlier typewriter is destroyed and a fresh one added, so each play types the text
        // from its start.
        TypewriterEffect old = label.GetComponent<TypewriterEffect>();
        if (null != old) {
            Destroy(old);
        }
        TypewriterEffect effect = label.gameObject.AddComponent<TypewriterEffect>();
        effect.charsPerSecond = 10;

        yield return new WaitForSeconds(3);
        tween.PlayReverse();
        yield return new WaitForSeconds(0.5f);
    }
}

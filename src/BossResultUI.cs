using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossResultUI : MonoBehaviour
{
    // The sprite which shows the boss battle is success. 
    private const string SuccessResultSprite = "pic_shengli";
    // The sprite which shows the boss battle is failure. 
    private const string FailureResultSprite = "pic_shibai";

    [SerializeField]
    private UISprite resultSprite;      // The sprite which shows the boss battle's result. 
    [SerializeField]
    private UILabel extraScore;         // The label shows the extra score you done in the boss battle. 

    /// <summary>
    /// A run-out boss counts as failure and shows a score of 0, whatever extraScore is passed.
    /// </summary>
    public void ShowBossResultUI(MonoBehaviour gameUI, bool isBossRunout, int extraScore)
    {
        if (isBossRunout)
        {
            resultSprite.spriteName = FailureResultSprite;
            this.extraScore.text = "0";
        }
        else
        {
            resultSprite.spriteName = SuccessResultSprite;
            this.extraScore.text = extraScore.ToString();
        }
        
        gameObject.SetActive(true);
        // The coroutine is started on gameUI, which keeps its own host active while this banner
        // disables itself after 3 seconds.
        gameUI.StartCoroutine(BossResultUICoroutine());
    }

    private IEnumerator BossResultUICoroutine()
    {
        yield return new WaitForSeconds(3f);
        gameObject.SetActive(false);
    }
}

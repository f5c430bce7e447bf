/*
 * Update prompt. CheckVersion fills the message and download address from the hashtable and stores
 * a callback. Cancelling either quits the application or hides the prompt and runs that callback.
 */
using System;
using System.Collections;
using UnityEngine;

public class VersionOperation : MonoBehaviour
{

    private const string VERSION_CHECK = "";

    [SerializeField]
    private UILabel labelTip;

    private Action checkComplete;
    private string updateUrl;
    private int updateType = 1;

    /// <summary>
    /// Keys missing from ht leave the label text and updateUrl as they were.
    /// </summary>
    internal void CheckVersion(int updateType, Hashtable ht, Action callback)
    {
        this.updateType = updateType;
        if (ht.ContainsKey("updateMsg"))
            labelTip.text = ht["updateMsg"].ToString();
        if (ht.ContainsKey("updateUrl"))
            updateUrl = ht["updateUrl"].ToString();
        checkComplete = callback;
    }

    public void OnCancel()
    {
        // Type 2 is a forced update: cancelling quits, and the callback never runs.
        if (updateType == 2)
            Application.Quit();
        else
        {
            gameObject.SetActive(false);
            checkComplete?.Invoke();
        }
    }

    public void OnUpdateGame()
    {
        // With no updateUrl this does nothing, and the prompt stays open.
        if (!string.IsNullOrEmpty(updateUrl))
        {
            Application.OpenURL(updateUrl);
        }
    }
}

/*
 * Base of every window. A window is a prefab with its own camera; UIMgr creates it, keeps it in a
 * front-to-back list and sets its camera depth. Open shows the window in front and refreshes it;
 * CloseAndNoOpenPreWind hides it; Close also brings back the window saved on UIMgr's
 * previous-window stack, when there is one. The back key calls OnEscape on the front window.
 */
using UnityEngine;

public class BaseUI : MonoBehaviour
{
    [HideInInspector]
    public Camera mCamera;

    private UIPage m_kPage;

    public UIPage Page
    {
        get { return m_kPage; }
        set { m_kPage = value; }
    }

    public float CameraDepth
    {
        get { return mCamera == null ? 0f : mCamera.depth; }
        set
        {
            if (mCamera != null)
            {
                mCamera.depth = value;
            }
        }
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
        UIMgr.MoveFront(this);
        UpdateUI();
    }

    public virtual void Close()
    {
        CloseAndNoOpenPreWind();
        BaseUI preWindow = UIMgr.GetPreWindow();
        if (preWindow != null && preWindow != this)
        {
            preWindow.gameObject.SetActive(true);
            UIMgr.MoveFront(preWindow);
            preWindow.UpdateUI();
        }
    }

    public virtual void CloseAndNoOpenPreWind()
    {
        gameObject.SetActive(false);
        UIMgr.Remove(this);
    }

    public virtual void UpdateUI()
    {
    }

    public virtual void OnEscape()
    {
        Close();
    }

    public virtual void OnApplicationPauseHandle(bool pause)
    {
    }
}

/*
 * Pages a Target transform by one Offset per page. Drag starts a timed straight-line move to the
 * next or previous page. Update advances that move each frame and, once the time runs out, snaps
 * to the exact target and raises OnDragFinish. GoToPage jumps with no animation. Reset and
 * OnDisable return to the position captured in Awake. While a move runs, m_isDraging makes OnDrag,
 * DragLeft and DragRight ignore input.
 */
using UnityEngine;
using System;

public class UIMoveHelper : MonoBehaviour
{
    public Transform Target;
    public Vector2 Offset;
    public float Duration;
    public RectTransform RefTrans;

    [HideInInspector]
    public uint TotalPage;
    [HideInInspector]
    public uint CurrentPage;

    public bool IsFullScreen = false;

    bool m_isDraging = false;
    Vector2 m_dragSpeed;
    float m_curDuration;
    Vector2 m_target;

    Vector2 m_rawContentVec2;

    public Action OnDragBegin;
    public Action OnDragFinish;

    void Awake()
    {
        if (Target)
        {
            // Captured once; page n sits at this position minus Offset times n.
            m_rawContentVec2 = Target.transform.localPosition;
        }

        CurrentPage = 0;
        // In full-screen mode, each Offset axis above 0.1 becomes the screen-fitted size from
        // UserCenterManager, so one page spans one screen on that axis; an axis at zero stays
        // zero.
        if (IsFullScreen)
        {
            Vector2 size = GetFullSize();
            if (Offset.x > 0.1f)
            {
                Offset.x = size.x;
            }

            if (Offset.y > 0.1f)
            {
                Offset.y = size.y;
            }
        }

    }

    public Vector2 GetFullSize()
    {
        return UserCenterManager.Instance.GetFullSize();
    }
    
    void Start()
    {

    }

    void OnDisable()
    {
        Reset();
    }

    void Update()
    {
        if (m_isDraging)
        {
            m_curDuration -= Time.deltaTime;
            if (Target)
            {
                Target.localPosition += new Vector3(m_dragSpeed.x * Time.deltaTime,
                        m_dragSpeed.y * Time.deltaTime, 0);
            }
            // The final snap removes drift left by summing per-frame steps.
            if (m_curDuration < 0)
            {
                if (Target)
                {
                    Target.localPosition = m_target;
                }
                m_isDraging = false;
                m_curDuration = 0;

                if (OnDragFinish != null)
                {
                    OnDragFinish();
                }
            }
        }
    }

    public void GoToPage(uint page, bool isbroadcast = true)
    {
        // Pages run from 0 to TotalPage inclusive.
        if (page > TotalPage)
        {
            page = TotalPage;
        }
        if (Target)
        {
            Target.localPosition = m_rawContentVec2 - Offset * page;
        }
        CurrentPage = page;

        // Both events fire back to back, because the jump has no animation in between.
        if (isbroadcast)
        {
            if (OnDragBegin != null)
            {
                OnDragBegin();
            }
            if (OnDragFinish != null)
            {
                OnDragFinish();
            }
        }
        
    }

    private void Drag(bool isLeft)
    {
        if (isLeft)
        {
            // The upper page bound is checked by OnDrag before it calls here.
            CurrentPage++;
        }
        else
        {
            if (CurrentPage == 0)
            {
                return;
            }
            CurrentPage--;
        }
        m_curDuration = Duration;

        // Duration is held to at least 0.5 s; with Offset (640, 0) and Duration 0.2, the move
        // lasts 0.5 s at 1280 units per second.
        if (m_curDuration < 0.5f)
        {
            m_curDuration = 0.5f;
        }

        m_dragSpeed = Offset / m_curDuration;
        if (isLeft)
        {
            m_dragSpeed = -m_dragSpeed;
            if(Target)
            {
                // The target comes from the current position, not from the page index.
                m_target = new Vector3(Target.localPosition.x - Offset.x, Target.localPosition.y - Offset.y);
            }
            
        }
        else 
        {
            if (Target)
            {
                m_target = new Vector3(Target.localPosition.x + Offset.x, Target.localPosition.y + Offset.y);
            }
        }

        m_isDraging = true;

        if (OnDragBegin != null)
        {
            OnDragBegin();
        }
    }

    public void Reset()
    {
        if (Target)
        {
            Target.transform.localPosition = m_rawContentVec2;
        }
        CurrentPage = 0;
        m_isDraging = false;
    }

    public void OnDrag(GameObject go, Vector2 delta)
    {
        if (m_isDraging)
        {
            return;
        }

        // A leftward swipe (negative delta.x) advances a page and a rightward one goes back; a
        // zero delta does nothing.
        if (TotalPage > CurrentPage && delta.x < 0)
        {
            Drag(true);
        }
        else if (CurrentPage > 0 && delta.x > 0)
        {
            Drag(false);
        }
    }

    public void DragLeft(GameObject go)
    {
        if (m_isDraging)
        {
            return;
        }
        Drag(true);
    }

    public void DragRight(GameObject go)
    {
        if (m_isDraging)
        {
            return;
        }
        Drag(false);
    }
}

/*
 * The pet's model object (PetManager.Instance.Pet): plays the animation of its posture
 * (PetControl names each posture's clip), slides between two local positions when told to, and
 * answers a tap with its selection animation while it may be clicked.
 */
using System.Collections;
using UnityEngine;

public class PetItem : MonoBehaviour
{
    private PetPosture m_posture = PetPosture.Idle;
    private bool m_canClick;
    private IEnumerator m_moveCR;
    private Animator m_anim;

    public PetPosture PetPosture
    {
        get { return m_posture; }
        set
        {
            m_posture = value;
            PlayPosture();
        }
    }

    public bool SetCanClick
    {
        set { m_canClick = value; }
    }

    private void Awake()
    {
        m_anim = GetComponentInChildren<Animator>();
    }

    /// <summary>
    /// Slides the pet's local position from from to to over time seconds, stopping a slide
    /// already running.
    /// </summary>
    public void SetMove(Vector3 from, Vector3 to, float time)
    {
        CloseMove();
        m_moveCR = MoveCR(from, to, time);
        StartCoroutine(m_moveCR);
    }

    public void CloseMove()
    {
        if (m_moveCR != null)
        {
            StopCoroutine(m_moveCR);
            m_moveCR = null;
        }
    }

    private IEnumerator MoveCR(Vector3 from, Vector3 to, float time)
    {
        float t = 0f;
        while (t < time)
        {
            transform.localPosition = Vector3.Lerp(from, to, t / time);
            yield return null;
            t += Time.deltaTime;
        }
        transform.localPosition = to;
        m_moveCR = null;
    }

    private void OnClick()
    {
        if (m_canClick)
        {
            PetPosture = PetPosture.Selection;
        }
    }

    private void PlayPosture()
    {
        if (m_anim == null)
        {
            m_anim = GetComponentInChildren<Animator>();
        }
        if (m_anim != null)
        {
            m_anim.Play(PetControl.Instance.GetPetPostrueName(m_posture), 0, 0f);
        }
    }
}

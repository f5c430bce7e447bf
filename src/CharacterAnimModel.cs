/*
 * The runner's model holder (a child of the player): passes animator parameters to the current
 * elf model (mChacheModelGo) and tints it (white flash, transparency).
 */
using UnityEngine;

public class CharacterAnimModel : MonoBehaviour
{
    private const string WHITE_RATIO_PROPERTY = "_WhiteRatio";
    private const string COLOR_PROPERTY = "_Color";

    public CharacterModelController mChacheModelGo;

    private Animator Animator
    {
        get
        {
            if (mChacheModelGo == null)
            {
                mChacheModelGo = GetComponentInChildren<CharacterModelController>();
            }
            return mChacheModelGo != null ? mChacheModelGo.CharacterAnimator : null;
        }
    }

    void Awake()
    {
        if (mChacheModelGo == null)
        {
            mChacheModelGo = GetComponentInChildren<CharacterModelController>();
        }
    }

    public void SetTrigger(string strName)
    {
        Animator kAnimator = Animator;
        if (kAnimator != null)
        {
            kAnimator.SetTrigger(strName);
        }
    }

    public void SetFloat(string strName, float dValue)
    {
        Animator kAnimator = Animator;
        if (kAnimator != null)
        {
            kAnimator.SetFloat(strName, dValue);
        }
    }

    public void SetBool(string strName, bool bValue)
    {
        Animator kAnimator = Animator;
        if (kAnimator != null)
        {
            kAnimator.SetBool(strName, bValue);
        }
    }

    /// <summary>
    /// Stops or goes on with the model's animation.
    /// </summary>
    public void SetAnimatorState(bool bPlay)
    {
        Animator kAnimator = Animator;
        if (kAnimator != null)
        {
            kAnimator.enabled = bPlay;
        }
    }

    /// <summary>
    /// Leaves the standing idles: the run starts from the first idle.
    /// </summary>
    public void StopIdle()
    {
        SetFloat(CHARACTER_ANIMATOR_PARAMETER.IdleThresholds, 0);
    }

    public void OnStartMagicFly(int iSubType)
    {
        SetFloat(CHARACTER_ANIMATOR_PARAMETER.FlyThresholds, iSubType);
        SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TMagicFly);
    }

    /// <summary>
    /// The flight is over: the elf falls back to the track as from a jump.
    /// </summary>
    public void OnEndMagicFly()
    {
        SetBool(CHARACTER_ANIMATOR_PARAMETER.BOnLand, false);
        SetFloat(CHARACTER_ANIMATOR_PARAMETER.JumpThresholds, 1);
        SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TJump);
    }

    /// <summary>
    /// Whitens the model by dRatio (0 none, 1 white); bIncludeChildren takes every renderer under
    /// the model, not only the model's own.
    /// </summary>
    public void SetCharacterRatioToWhite(float dRatio, bool bIncludeChildren)
    {
        if (mChacheModelGo == null)
        {
            return;
        }
        Renderer[] arrRenderers = bIncludeChildren ? mChacheModelGo.Renderers : mChacheModelGo.GetComponents<Renderer>();
        for (int i = 0; i < arrRenderers.Length; i++)
        {
            if (arrRenderers[i] != null && arrRenderers[i].material != null)
            {
                arrRenderers[i].material.SetFloat(WHITE_RATIO_PROPERTY, dRatio);
            }
        }
    }

    public void SetCharacterAlpha(float dAlpha)
    {
        if (mChacheModelGo == null)
        {
            return;
        }
        Renderer[] arrRenderers = mChacheModelGo.Renderers;
        for (int i = 0; i < arrRenderers.Length; i++)
        {
            Material kMaterial = arrRenderers[i] != null ? arrRenderers[i].material : null;
            if (kMaterial != null)
            {
                Color kColor = kMaterial.GetColor(COLOR_PROPERTY);
                kColor.a = dAlpha;
                kMaterial.SetColor(COLOR_PROPERTY, kColor);
            }
        }
    }
}

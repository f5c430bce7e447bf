/*
 * Sits on an elf's model (a pooled prefab that CharacterPreLoader spawns): the model's animator,
 * its colour, the props it can show (magic shoes, magnet), the level-up tip above it and the
 * smoke shown when it is run over (yanyunEffect; DeathMode keeps the one shown in yanyun).
 */
using UnityEngine;

public class CharacterModelController : MonoBehaviour
{
    private const string COLOR_PROPERTY = "_Color";
    private const int IDLE_ANIMATION_COUNT = 3;         // 随机待机动画个数

    // 当前显示的烟雲特效
    public static GameObject yanyun;

    public GameObject yanyunEffect;
    [SerializeField]
    private GameObject m_kLevelUpTips;
    [SerializeField]
    private GameObject m_kMagicShoe;
    [SerializeField]
    private GameObject m_kMagnetProp;
    [SerializeField]
    private Animator m_kAnimator;

    [HideInInspector]
    public ConfigElfInitData Config;
    [HideInInspector]
    public int KeyWithPoolManager;

    private Vector3 m_vctNormalScale = Vector3.one;
    private Renderer[] m_arrRenderers;

    public Animator CharacterAnimator
    {
        get { return m_kAnimator; }
    }

    public Renderer[] Renderers
    {
        get
        {
            if (m_arrRenderers == null)
            {
                m_arrRenderers = GetComponentsInChildren<Renderer>(true);
            }
            return m_arrRenderers;
        }
    }

    void Awake()
    {
        if (m_kAnimator == null)
        {
            m_kAnimator = GetComponentInChildren<Animator>();
        }
        m_vctNormalScale = transform.localScale;
    }

    public void SetCharacterColor(Color kColor)
    {
        Renderer[] arrRenderers = Renderers;
        for (int i = 0; i < arrRenderers.Length; i++)
        {
            if (arrRenderers[i] != null && arrRenderers[i].material != null)
            {
                arrRenderers[i].material.SetColor(COLOR_PROPERTY, kColor);
            }
        }
    }

    /// <summary>
    /// Back to standing: the first idle, or one of the idles at random; with bPlaySound the elf
    /// says its line.
    /// </summary>
    public void SetIdleState(bool bRandomIdle, bool bPlaySound)
    {
        if (m_kAnimator != null)
        {
            int iIdle = bRandomIdle ? Random.Range(0, IDLE_ANIMATION_COUNT) : 0;
            m_kAnimator.SetFloat(CHARACTER_ANIMATOR_PARAMETER.IdleThresholds, iIdle);
            m_kAnimator.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TForceIdle);
        }
        if (bPlaySound && Config != null && Config.SoundId > 0 && AudioManager.Instance != null)
        {
            AudioManager.Instance.PlayGameEffectsMusic((Sound)Config.SoundId);
        }
    }

    public void SetLevelUpTipsState(bool bShow)
    {
        if (m_kLevelUpTips != null)
        {
            m_kLevelUpTips.SetActive(bShow);
        }
    }

    public void SetMagicShoeState(bool bShow)
    {
        if (m_kMagicShoe != null)
        {
            m_kMagicShoe.SetActive(bShow);
        }
    }

    /// <summary>
    /// Shows or hides the magnet the elf holds.
    /// </summary>
    public void showProp(bool bShow)
    {
        if (m_kMagnetProp != null)
        {
            m_kMagnetProp.SetActive(bShow);
        }
    }

    /// <summary>
    /// Back to the model's own size.
    /// </summary>
    public void ScaleModelTo()
    {
        transform.localScale = m_vctNormalScale;
    }

    public void SetModelDeathScale(Vector3 vctScale)
    {
        transform.localScale = vctScale;
    }
}

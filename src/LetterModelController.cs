/*
 * A 3D letter of the collect-letters activity: shown in colour when collected, grey when not.
 */
using UnityEngine;

public class LetterModelController : MonoBehaviour
{
    [SerializeField]
    private Renderer m_kRenderer;
    [SerializeField]
    private Material m_kNormalMaterial;
    [SerializeField]
    private Material m_kGreyMaterial;

    /// <summary>
    /// bGrey: the letter is not collected yet.
    /// </summary>
    public void SetMaterial(bool bGrey)
    {
        if (m_kRenderer == null)
        {
            m_kRenderer = GetComponentInChildren<Renderer>();
        }
        Material kMaterial = bGrey ? m_kGreyMaterial : m_kNormalMaterial;
        if (m_kRenderer != null && kMaterial != null)
        {
            m_kRenderer.sharedMaterial = kMaterial;
        }
    }
}

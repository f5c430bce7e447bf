/*
 * Shows the letters the current collect-letter character needs, one pooled letter model per slot,
 * with a material that marks whether each index is collected, plus a finish mask and label once
 * the set is complete. onShow passes the character id from save data; GenerateCurrentLetters first
 * returns the previous models to the pool, then spawns new ones and re-lays the grid. The
 * dictionary keys carry the pool name of each model so ClearGeneratedLetters can recycle it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectLetterIngameUI : MonoBehaviour {
    [SerializeField]
    private Transform[]                        m_arrLetterContainer;
    [SerializeField]
    private LetterModelController              m_kQMaskLetterModel;
    [SerializeField]
    private UILabel                            mFinishLabel;
    [SerializeField]
    private UIGrid                             mGrid;

    /// <summary>
    /// Key is pool name plus slot index; ClearGeneratedLetters drops the last character to get the
    /// pool name back, e.g. "LetterA3" becomes "LetterA".
    /// </summary>
    private Dictionary<string, LetterModelController>   m_arrGeneratedLetters;

	public void  onShow()
    {
        GenerateCurrentLetters(CollectLetterSaveData.m_uiCurrentCollectElfId);
    }

    public void GenerateCurrentLetters(int charId)
    {
        // Evaluated before the -1 check so an unset id still hides the finish mask and label.
        bool bFinished = CollectLetterSaveData.m_uiCurrentCollectElfId != -1 && CollectLetterSaveData.CurrentElfFinished;
        NGUITools.SetActive(m_kQMaskLetterModel.gameObject, bFinished);
        NGUITools.SetActive(mFinishLabel.gameObject, bFinished);
        // Cleared first so an id of -1 leaves no stale models on screen.
        ClearGeneratedLetters();

        if (charId == -1)
        {
            return;
        }

        ConfigElfInitData kConfigData = ConfigElfInitData.GetByKey(charId);
        string strLetters = kConfigData.Letters;
        if (m_arrGeneratedLetters == null)
        {
            m_arrGeneratedLetters = new Dictionary<string, LetterModelController>();
        }
        
        // Slots past the letter count are hidden; e.g. 4 letters with 6 containers hides slots 4
        // and 5.
        for (int i = 0; i < m_arrLetterContainer.Length; ++ i)
        {
            if (i < strLetters.Length)
            {
                NGUITools.SetActive(m_arrLetterContainer[i].gameObject, true);
                string strLetterName = "Letter" + strLetters.Substring(i, 1);

                LetterModelController kLetter = LetterModelPool.Instance.CreateLetter(strLetterName, m_arrLetterContainer[i], default(Vector3), default(Quaternion), default(Vector3));
                if (kLetter != null)
                {
                    // SetMaterial gets true while the letter at this index is not yet collected.
                    kLetter.SetMaterial(!CollectLetterSaveData.IsFinishCollectLetterByIndex(i));
                }

                if (kLetter != null)
                {
                    m_arrGeneratedLetters.Add(strLetterName + i, kLetter);
                }
            }
            else
            {
                NGUITools.SetActive(m_arrLetterContainer[i].gameObject, false);
            }
        }
        // Narrower cells for longer words: 5 letters keep 65, 6 letters use 45.
        mGrid.cellWidth = strLetters.Length <= 5 ? 65 : 45;
        mGrid.Reposition();
    }

    private void ClearGeneratedLetters()
    {
        if (m_arrGeneratedLetters == null)
        {
            return;
        }

        foreach (var kPair in m_arrGeneratedLetters)
        {
            LetterModelPool.Instance.RecycleLetter(kPair.Value.transform, kPair.Key.Substring(0, kPair.Key.Length - 1));
        }

        m_arrGeneratedLetters.Clear();
    }

}

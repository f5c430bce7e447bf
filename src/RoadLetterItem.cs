/*
 * A letter of the letter-collecting activity on the road: it shows its letter's model, and the
 * runner's prop collider takes it, which collects the next letter of the elf's word.
 */
using UnityEngine;

public class RoadLetterItem : RoadPropItem
{
    private LetterModelController m_kLetterModel;
    private string m_strLetterName;

    public void SetLetter(string strLetter)
    {
        RecycleLetterModel();
        m_strLetterName = "Letter" + strLetter;
        m_kLetterModel = LetterModelPool.Instance.CreateLetter(m_strLetterName, transform, default(Vector3), default(Quaternion), default(Vector3));
    }

    public override void OnDespawnRoadPoolItem()
    {
        base.OnDespawnRoadPoolItem();
        RecycleLetterModel();
    }

    protected override void OnPickedItem()
    {
        CollectLetterSaveData.CollectLetter();
    }

    private void RecycleLetterModel()
    {
        if (m_kLetterModel != null)
        {
            LetterModelPool.Instance.RecycleLetter(m_kLetterModel.transform, m_strLetterName);
            m_kLetterModel = null;
        }
    }
}

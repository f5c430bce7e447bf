/*
 * The elves window: one elf at a time (ElfTable shows its model and select button, SkinMgr its
 * skins), browsed with the arrow buttons. cursorShowElfSkinId is the skin on show; an owned elf
 * opens on the skin it wears, a locked one on its first configured skin. Selecting runs with the
 * elf in the skin on show, when both are owned.
 */
using UnityEngine;

public class ElfUI : BaseUI
{
    [SerializeField]
    private ElfTable mElfTable;
    [SerializeField]
    private SkinMgr mSkinMgr;

    /// <summary>
    /// The skin the window shows for the current elf.
    /// </summary>
    [HideInInspector]
    public int cursorShowElfSkinId;

    private int m_iElfIndex;

    public override void Open()
    {
        ShowElf(ElfMgr.IndexOf(ElfMgr.ElfData.selectedElfId), 0);
        base.Open();
    }

    /// <summary>
    /// Opens on the elf elfId showing skinId.
    /// </summary>
    public void Open(int elfId, int skinId)
    {
        ShowElf(ElfMgr.IndexOf(elfId), skinId);
        base.Open();
    }

    public override void UpdateUI()
    {
        ConfigElfInitData data = ConfigElfInitData.datas[m_iElfIndex];
        mElfTable.UpdateUI(data);
        mSkinMgr.UpdateUI(data);
    }

    public void OnClickSkinBtnForId(int skinId)
    {
        cursorShowElfSkinId = skinId;
        UpdateUI();
    }

    /// <summary>
    /// A skin button of SkinMgr: each is named after its skin id.
    /// </summary>
    public void OnClickSkinBtn(GameObject btn)
    {
        OnClickSkinBtnForId(int.Parse(btn.name));
    }

    public void OnClickLeft()
    {
        int count = ConfigElfInitData.datas.Length;
        ShowElf((m_iElfIndex - 1 + count) % count, 0);
        UpdateUI();
    }

    public void OnClickRight()
    {
        ShowElf((m_iElfIndex + 1) % ConfigElfInitData.datas.Length, 0);
        UpdateUI();
    }

    public void OnClickSelect()
    {
        int elfId = ConfigElfInitData.datas[m_iElfIndex].ElfId;
        if (ElfMgr.IsUnLock(elfId) && ElfMgr.IsUnLockSkin(elfId, cursorShowElfSkinId))
        {
            ElfMgr.SelectElf(m_iElfIndex, cursorShowElfSkinId);
            UpdateUI();
        }
    }

    public void OnClickClose()
    {
        Close();
    }

    /// <summary>
    /// skinId 0 shows the skin the elf wears, or its first skin when it is locked.
    /// </summary>
    private void ShowElf(int index, int skinId)
    {
        m_iElfIndex = index;
        ConfigElfInitData data = ConfigElfInitData.datas[index];
        if (skinId == 0)
        {
            ElfData.ElfStatus status = ElfMgr.IsUnLock(data.ElfId) ? ElfMgr.GetElfStatus(data.ElfId) : null;
            if (status != null)
            {
                skinId = status.curSkin;
            }
            else if (data.Skin != null && data.Skin.Length > 0)
            {
                skinId = data.Skin[0];
            }
        }
        cursorShowElfSkinId = skinId;
    }
}

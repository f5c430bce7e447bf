/*
 * Shows one elf in a selection table. UpdateUI returns the previous model to CharacterPreLoader
 * and builds a new one under elfPos with the skin browsed in elfUI. It then sets the select
 * button, tween and selection light from the elf's lock, selection and skin state. ClearModel must
 * run before ReplaceModel overwrites m_kElfModel.
 */
using UnityEngine;

public class ElfTable : MonoBehaviour
{
    public ElfUI elfUI;
    public bool isShow;
    public Transform elfPos;
    public UIButton selectBtn;
    public GameObject selectLight;
    public UILabel nameLabel;
    ConfigElfInitData data;
    public GameObject tween;
    private Animation anim;
    private CharacterModelController m_kElfModel;

    public void UpdateUI(ConfigElfInitData data)
    {
        ClearModel();
        this.data = data;
        ReplaceModel();
        if (ElfMgr.IsUnLock(data.ElfId))
        {
            int selectId = ElfMgr.ElfData.selectedElfId;
            ElfData.ElfStatus elfState = ElfMgr.GetElfStatus(data.ElfId);
            // The tween shows when this elf is not the selected one or when the browsed skin
            // differs from its current skin.
            bool showTween = data.ElfId != selectId || elfUI.cursorShowElfSkinId != elfState.curSkin;
            bool unlockSkin = ElfMgr.IsUnLockSkin(data.ElfId,elfUI.cursorShowElfSkinId);
            selectBtn.isEnabled = true;
            tween.SetActive(showTween);
            if (unlockSkin)
            {
                // With the skin unlocked, the button appears only when there is something to
                // change to.
                selectBtn.gameObject.SetActive(showTween);
            }
            else
            {
                // A locked skin shows the button disabled and no tween.
                selectBtn.gameObject.SetActive(true);
                selectBtn.isEnabled = false;
                tween.SetActive(false);
            }
            selectLight.SetActive(data.ElfId == selectId);
        }
        else
        {
            selectBtn.gameObject.SetActive(true);
            selectBtn.isEnabled = false;
            selectLight.SetActive(false);
            tween.SetActive(false);
        }
    }



    void ReplaceModel()
    {
        m_kElfModel = CharacterPreLoader.Instance.CreatElfModel(data.ElfId, true, false, elfPos, Vector3.zero, Quaternion.Euler(new Vector3(0, -180, 0)), Vector3.one);
        if (ElfMgr.IsUnLock(data.ElfId))
        {
            SkinMgr.SetSkin(m_kElfModel.gameObject, data.ElfId,elfUI.cursorShowElfSkinId);
        }
        else
        {
            SkinMgr.SetSkin(m_kElfModel.gameObject, data.ElfId);
        }
        ConfigElfSkin skinData = ConfigElfSkin.GetByKey(elfUI.cursorShowElfSkinId);
        nameLabel.text = skinData.SkinName;
    }

    void ClearModel()
    {
        if (m_kElfModel != null)
        {
            CharacterPreLoader.Instance.RecycleElfModel(m_kElfModel);
            // Nulling the field keeps a second ClearModel from recycling the same model again.
            m_kElfModel = null;
        }
    }
}

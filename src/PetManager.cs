/*
 * Lazily built singleton that holds a PetData for every configured pet, keyed by pet id, and reads
 * and writes the pet save data. InitData derives each skill's maximum level from the skill table
 * and builds the PetData entries. It does nothing until both config tables are loaded, and
 * Instance retries it on later accesses while the dictionary is still null. PetOperation charges
 * unlock and upgrade costs or runs the paid max-level purchase, reporting through a callback.
 * UnLockPet records ownership, selects the pet and refreshes the home scene pet.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetManager
{
    /// <summary>
    /// Not read anywhere.
    /// </summary>
    public const int BREAK_EGG_NEED_TIME = 3600;
    /// <summary>
    /// Used as the current pet whenever the saved selection is 0.
    /// </summary>
    public const int defaultpetId = 75001;
    static PetManager instance = null;

    /// <summary>
    /// Maps a skill id to the number of skill rows it has, which serves as that skill's maximum
    /// level.
    /// </summary>
    Dictionary<int, int> petMaxLv;

    public PetItem Pet;


    Dictionary<int, PetData> petData;
    public Dictionary<int, PetData> PetData { get { return petData; } }

    public static PetManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PetManager();
                instance.InitData();
            }
            else if (instance.petData == null)
            {
                instance.InitData();
            }
            return instance;
        }
    }

    public bool IsInitOK()
    {
        if (ConfigPet.datas == null || ConfigPetSkill.datas == null)
        {
            return false;
        }
        return true;
    }

    public PetSystemState PetSystemState
    {
        // Both directions go through the save data, and every assignment saves it at once.
        get { return (PetSystemState)GDM.PetSaveData.PetState; }
        set
        {
            GDM.PetSaveData.PetState = (int)value;
            GDM.PetSaveData.Save();
        }
    }

    public int CurrentPetId
    {
        get
        {
            return GDM.PetSaveData.CurrentSelectedPetId != 0 ? GDM.PetSaveData.CurrentSelectedPetId : defaultpetId;
        }
        set
        {
            GDM.PetSaveData.CurrentSelectedPetId = value;
            GDM.PetSaveData.Save();
        }
    }

    void InitData()
    {
        if (!IsInitOK())
        {
            return;
        }
        petMaxLv = new Dictionary<int, int>();
        // 技能最大等级
        for (int i = 0, cnt = ConfigPetSkill.datas.Length; i < cnt; i++)
        {
            var skill = ConfigPetSkill.datas[i];
            if (petMaxLv.ContainsKey(skill.SkillID))
            {
                // Counts rows per skill: three rows with skill id 101 give petMaxLv[101] = 3.
                petMaxLv[skill.SkillID]++;
            }
            else
            {
                petMaxLv.Add(skill.SkillID, 1);
            }
        }

        petData = new Dictionary<int, PetData>();
        for (int i = 0, cnt = ConfigPet.datas.Length; i < cnt; i++)
        {
            var pet = ConfigPet.datas[i];
            // The petMaxLv lookup throws KeyNotFoundException if a pet's SkillId has no row in the
            // skill table.
            var petData = new PetData(pet, petMaxLv[pet.SkillId]);
            this.petData.Add(petData.Pet.PetId, petData);
        }
    }

    // 宠物操作
    public static void PetOperation(PetData pData, PetOpeationType operationType, Action<bool> callback)
    {
        int costId = 0;
        int costValue = 0;
        // Unlock costs come from the pet config and Upgrade costs from the next level's skill row;
        // UpgradeMax goes through a paid purchase instead.
        switch (operationType)
        {
            case PetOpeationType.Unlock:
                costId = pData.Pet.UnlockID;
                costValue = pData.Pet.UnlockValue;
                break;
            case PetOpeationType.Upgrade:
                costId = pData.NextSkillLvData.CostId;
                costValue = pData.NextSkillLvData.CostValue;
                break;
            case PetOpeationType.UpgradeMax:
                var productPrice = ElfMgr.GetPetMaxLevelProductInfo();
                // The callback gets the purchase's result; a refusal in the confirm dialog gives
                // false.
                Action<bool> yesCallBack = obj =>
                {
                    if (obj)
                    {
                        ThirdPaymentMgr.PurchaseProduct(productPrice, (success) =>
                        {
                            callback(success);
                        }, 100001, 100, false);
                    }
                    else
                    {
                        callback(false);
                    }
                };
                // With the switch open the player must confirm the price in a dialog first;
                // otherwise the purchase starts at once.
                if (PublicSwitch.Instance.IsSwitchOpen(SwitchType.Bug2OK))
                {
                    var sPrompt = "是否确认要花费" + productPrice.CostPrice + "元购买一键满级?";
                    UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenYesNo(
                       sPrompt,
                       "消费提示",
                       "购买", "取消", yesCallBack, DialogMood.Common);
                }
                else yesCallBack(true);
                // Returning here keeps the max-level purchase out of the item deduction below.
                return;
        }
        // A cost id of 0 counts as free: the callback gets true with no deduction and no save.
        if (costId == 0)
        {
            callback(true);
        }
        else
        {
            // On success the daily quest is advanced, the callback gets true, and the game data is
            // saved before tracking and sound. A failed deduction only logs, and the callback is
            // not called on that path.
            PlayerItemManager.MinusItem(costId, costValue, true, false, FlowReason.UpgradeRole, (result) =>
            {
                if (result)
                {
                    DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Level_Up_pet, 1.0f);
                    callback(true);
                    GDM.SaveGameData();

                    var pet_Type = pData.Pet.PetId.ToString();
                    // The tracked level field is "2" only when the cost item id is 12001, and "1"
                    // for any other cost id.
                    var pet_Level = (costId != 12001) ? "1" : "2";
                    GarfieldDsTrack.CustomEventFlow("pet_upgrade_click", pet_Type, pet_Level, costValue.ToString());

                    AudioManager.Instance.PlayGameEffectsMusic(Sound.Upgrade, false, 1f, 1f, false);
                }
                else
                {
                    GlobalConfig.MyDebugLog("资源不足！", Log_Type.Error);
                }
            }, COMMERCIAL_BUY_SCENE.Elf_LevelUp_Not_Enough);
        }
    }



    public PetData CurrentPet
    {
        // The getter throws KeyNotFoundException when the saved pet id has no PetData.
        get { return petData[CurrentPetId]; }
    }

    public PetData AssignPetData(int id)
    {
        return petData[id];
    }

    // 解锁/外观
    public void UnLockPet(int petID, Action<PetData> callBack)
    {
        // The pet's current level goes into the save data before UpdateData runs, so UpdateData
        // then sees the pet as owned.
        var petData = PetManager.Instance.PetData[petID];
        PetManager.Instance.CurrentPetId = petID;
        PetManager.Instance.PetSystemState = PetSystemState.Pet;
        if (GDM.PetSaveData.m_OwnPetLevel.ContainsKey(petData.Pet.PetId))
        {
            GDM.PetSaveData.m_OwnPetLevel[petData.Pet.PetId] = petData.PetLv;
        }
        else
        {
            GDM.PetSaveData.m_OwnPetLevel.Add(petData.Pet.PetId, petData.PetLv);
        }
        GDM.PetSaveData.Save();
        petData.UpdateData();
        // The argument is true when the HomeUI page is not active.
        HomeSceneMgr.instance.InitPet(!UIMgr.IsPageActive(UIPage.HomeUI));
        if (callBack != null)
            callBack(petData);
    }

    public bool HasUnLockOrupgrade
    {
        get
        {
            // Returns false while config is missing; otherwise true as soon as any pet passes the
            // check below.
            if (!IsInitOK())
            {
                return false;
            }
            foreach (var id in petData.Keys)
            {
                if (HasCanBuyOrupgradeByPet(petData[id]))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 是否能升级/解锁
    /// </summary>
    /// <returns></returns>
    public bool HasCanBuyOrupgradeByPet(PetData petData)
    {
        int costId = 0;
        int costValue = 0;
        // Locked pets are priced by their unlock cost, and unlocked pets by their next level row
        // when one exists.
        if (petData.PetState == PetState.Lock)
        {
            costId = petData.Pet.UnlockID;
            costValue = petData.Pet.UnlockValue;
        }
        else if (petData.PetState == PetState.Unlock && petData.NextSkillLvData != null)
        {
            costId = petData.NextSkillLvData.CostId;
            costValue = petData.NextSkillLvData.CostValue;
        }
        // A pet that is not UpgradeMax and has a zero cost id or value counts as affordable.
        // UpgradeMax pets reach the resource check with id 0 and value 0.
        if (petData.PetState != PetState.UpgradeMax && (costId == 0 || costValue == 0))
        {
            return true;
        }
        else
        {
            return PlayerItemManager.CheckHasEnoughResources(costId, costValue);
        }
    }

    public bool isUnLockPet(int petID)
    {
        if (petID != 0)
        {
            // An owned pet counts, at the maximum level too; an id of 0 returns false.
            if (AssignPetData(petID).PetState == PetState.Lock)
            {
                return false;
            }
            if (AssignPetData(petID).PetState == PetState.Unlock || AssignPetData(petID).PetState == PetState.UpgradeMax)
            {
                return true;
            }
        }
        return false;
    }

   
}

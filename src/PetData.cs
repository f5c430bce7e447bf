/*
 * Wraps one configured pet together with its saved level, ownership state and the skill rows for
 * its current and next level. UpdateData reads the owned level from the save data, sets it through
 * PetLv, which looks up the matching ConfigPetSkill rows, and classifies the pet against the
 * maximum level passed in. The bonus properties combine the skill's base percent with the level
 * row's percent and report zero while the pet is locked.
 */
using UnityEngine;

public class PetData
{
    ConfigPetSkillData skillData;
    ConfigPet pet;

    ConfigPetSkill skill;
    ConfigPetSkill nextSkill;

    PetState petState = PetState.Lock;
    int petLv;
    int maxLv;


    public PetData(ConfigPet pet, int maxLv)
    {
        this.pet = pet;
        this.maxLv = maxLv;
        // The skill table row is fixed by the pet's SkillId; the level-specific rows are found
        // later in PetLv.
        skillData = ConfigPetSkillData.GetByKey(pet.SkillId);   // 技能表

        UpdateData();
    }

    public ConfigPetSkillData SkillData
    {
        get{ return skillData; }
    }

    public ConfigPet Pet
    {
        get { return pet; }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpdateData()
    {
        if (GDM.PetSaveData.m_OwnPetLevel.ContainsKey(pet.PetId))
        {
            PetLv = GDM.PetSaveData.m_OwnPetLevel[pet.PetId];
            // A pet whose saved level is below maxLv can still be upgraded; at or above maxLv it
            // counts as UpgradeMax.
            if (petLv < maxLv)
            {
                this.petState = PetState.Unlock;
            }
            else
            {
                this.petState = PetState.UpgradeMax;
            }
        }
        else
        {
            petState = PetState.Lock;
            // A pet missing from the save data is treated as locked and shown with level 1's skill
            // rows.
            PetLv = 1;
        }
    }

    public string PetName
    {
        get { return pet.PetName; }
    }


    public string SkillName
    {
        get { return skillData.Name; }
    }

    public string SkillDesc
    {
        get { return skillData.Desc; }
    }

    public string SkillIcon
    {
        get { return skillData.Icon; }
    }

    /// <summary>
    /// 技能的等级属性，由 宠物等级决定
    /// </summary>
    public ConfigPetSkill SkillLvData
    {
        get
        {
            return skill;
        }
    }

    public ConfigPetSkill NextSkillLvData
    {
        get
        {
            return nextSkill;
        }
    }

    public PetState PetState
    {
        get { return petState; }
    }

    public int PetLv
    {
        get { return petLv; }
        set
        {
            petLv = value;
            // Scans every skill row on each assignment. A row whose skill id and level match petLv
            // fills skill, and one for petLv + 1 fills nextSkill.
            for (int i = 0, cnt = ConfigPetSkill.datas.Length; i < cnt; i++)
            {
                var d = ConfigPetSkill.datas[i];
                if (d.SkillID == pet.SkillId && d.ElfLevel == petLv)
                {
                    skill = d;
                }
                else if (d.SkillID == pet.SkillId && d.ElfLevel == (petLv + 1))
                {
                    nextSkill = d;
                }
            }
        }
    }

    public int MaxLv
    {
        get { return maxLv; }
    }

    /// <summary>
    /// 对于的金豆加成 
    /// </summary>
    public float BeanPercent
    {
        get
        {
            if (petState == PetState.Lock) return 0;
            // Both percents are multiplied and scaled back by 100: a base of 20 and a level value
            // of 50 give 20 * 50 / 100 = 10.
            return skillData.BeanPercent * skill.BeanPercent / 100f;
        }
    }
    /// <summary>
    /// 对应的里程加成
    /// </summary>
    public float PointPercent
    {
        get
        {
            if (petState == PetState.Lock) return 0;
            return skillData.PointPercent* skill.PointPercent / 100f;
        }
    }

    public float NextBeanPercent
    {
        get
        {
            if (petState == PetState.Lock) return 0;
            // Reads the next-level row, so it reflects the bonus the pet would have after one more
            // upgrade.
            return skillData.BeanPercent * nextSkill.BeanPercent / 100f;
        }
    }
    public float NextPointPercent
    {
        get
        {
            if (petState == PetState.Lock) return 0;
            return skillData.PointPercent* nextSkill.PointPercent/100f;
        }
    }

}

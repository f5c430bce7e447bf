/*
 * The home's save (GDM.HomeData, its own file through SaveAble): the home level and the
 * experience toward the next level, each pet's need values, the item placed in each decoration
 * slot and the decoration items unlocked before their home level. A slot with no entry holds its
 * default item. The changes made through its methods are written at once.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class HomeData : SaveAble
{
    public int Level = 1;
    /// <summary>
    /// Experience gathered toward the next level (ConfigHome.Exp of the current level).
    /// </summary>
    public int Exp;
    public List<HomeRoleData> Roles = new List<HomeRoleData>();
    /// <summary>
    /// The item placed in each slot that holds something other than nothing saved.
    /// </summary>
    public List<HomeDecorateData> Decorates = new List<HomeDecorateData>();
    /// <summary>
    /// Slot and item pairs unlocked with crystals before the home reached the item's level.
    /// </summary>
    public List<HomeDecorateData> UnlockedDecorates = new List<HomeDecorateData>();

    /// <summary>
    /// The saved item of the slot, or null when the slot holds its default item.
    /// </summary>
    public HomeDecorateData GetDecorateData(int decorateId)
    {
        for (int i = 0; i < Decorates.Count; i++)
        {
            if (Decorates[i].DecorateId == decorateId)
            {
                return Decorates[i];
            }
        }
        return null;
    }

    public void DecorateItem(int decorateId, int itemId)
    {
        HomeDecorateData data = GetDecorateData(decorateId);
        if (data == null)
        {
            data = new HomeDecorateData();
            data.DecorateId = decorateId;
            Decorates.Add(data);
        }
        data.ItemId = itemId;
        Save();
    }

    /// <summary>
    /// Takes the placed item off, so the slot shows its default item again.
    /// </summary>
    public void UnDecorate(int decorateId)
    {
        HomeDecorateData data = GetDecorateData(decorateId);
        if (data != null)
        {
            Decorates.Remove(data);
            Save();
        }
    }

    // The name is spelt as the callers spell it.
    public bool DecoreateIsUnlock(int decorateId, int itemId)
    {
        for (int i = 0; i < UnlockedDecorates.Count; i++)
        {
            if (UnlockedDecorates[i].DecorateId == decorateId && UnlockedDecorates[i].ItemId == itemId)
            {
                return true;
            }
        }
        return false;
    }

    public void UnlockDecorate(int decorateId, int itemId)
    {
        if (DecoreateIsUnlock(decorateId, itemId))
        {
            return;
        }
        HomeDecorateData data = new HomeDecorateData();
        data.DecorateId = decorateId;
        data.ItemId = itemId;
        UnlockedDecorates.Add(data);
        Save();
    }
}

/// <summary>
/// One pet's home state. Values are indexed by HOME_ROLE_VALUE_TYPE (happy, full, comfort, sleep,
/// clean), each from 0 to HomeDataMgr.MAX_ROLE_VALUE; under 3000 is a need.
/// </summary>
[Serializable]
public class HomeRoleData
{
    public int RoleId;
    public int[] Values = new int[HomeDataMgr.ROLE_VALUE_COUNT];
    public bool Sleeping;
    /// <summary>
    /// Server time up to which the values have been brought by the passing of time.
    /// </summary>
    public uint LastUpdateTime;
    /// <summary>
    /// The favourite food the hungry pet asks for; 0 when it asks for none.
    /// </summary>
    public int FavoriteFoodId;
}

/// <summary>
/// A decoration slot (ConfigHomeDecorate.DecorateId) and an item of it.
/// </summary>
[Serializable]
public class HomeDecorateData
{
    public int DecorateId;
    public int ItemId;
}

/*
 * The home's rules over its save (HomeData): home experience and levels, with the level reward
 * of ConfigHome, the decoration experience multiplier, and each pet's need values. The values
 * fall by ConfigElfInitData.TimeReduceHomeValue per minute of server time (the sleep value rises
 * by its rate instead while the pet sleeps), start from HomeInitValue, and every change is
 * reported through RoleValueChange. A hungry pet asks for one of its favourite foods; feeding it
 * that food gives a weighted ConfigHomeFavoriteFoodAward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HomeDataMgr
{
    public const int ROLE_VALUE_COUNT = 5;
    public const int MAX_ROLE_VALUE = 10000;
    /// <summary>
    /// Under this a value is a need (hungry, sleepy, ...), as HomeRoleController reads it.
    /// </summary>
    public const int NEED_ROLE_VALUE = 3000;

    private static HomeDataMgr m_instance;
    public static HomeDataMgr instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new HomeDataMgr();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// roleId, the value changed, the change applied (after clamping).
    /// </summary>
    public event Action<int, HOME_ROLE_VALUE_TYPE, int> RoleValueChange;

    public HomeData HomeData
    {
        get { return GDM.HomeData; }
    }

    #region 经验 / 等级
    /// <summary>
    /// Adds experience scaled by the decoration multiplier and levels the home up while the
    /// current level's ConfigHome.Exp is reached; each level passed gives that level's Items.
    /// The last configured level keeps its experience.
    /// </summary>
    public void AddHomeExp(int exp)
    {
        HomeData data = HomeData;
        data.Exp += Mathf.RoundToInt(Mathf.Abs(exp) * GetMultipleExp());

        ConfigHome config = ConfigHome.GetByKey(data.Level);
        while (config != null && config.Exp > 0 && data.Exp >= config.Exp && ConfigHome.GetByKey(data.Level + 1) != null)
        {
            data.Exp -= config.Exp;
            data.Level++;
            AddItems(config.Items, FlowReason.HomeUpgrade);
            config = ConfigHome.GetByKey(data.Level);
        }
        data.Save();
    }

    /// <summary>
    /// 1 plus the MultipleExp of every decoration item the player owns, e.g. 1.5 with two
    /// owned items of 0.2 and 0.3.
    /// </summary>
    public float GetMultipleExp()
    {
        float multiple = 1f;
        if (ConfigHomeItem.datas == null)
        {
            return multiple;
        }
        for (int i = 0; i < ConfigHomeItem.datas.Length; i++)
        {
            ConfigHomeItem item = ConfigHomeItem.datas[i];
            if (item != null && item.Type == (int)HOME_ITEM_TYPE.DECORATE && item.MultipleExp > 0 &&
                PlayerItemManager.getItemNumById(item.ItemId) > 0)
            {
                multiple += item.MultipleExp;
            }
        }
        return multiple;
    }
    #endregion

    #region 角色数值
    /// <summary>
    /// The pet's home state, made from its HomeInitValue on first use.
    /// </summary>
    public HomeRoleData GetRoleData(int roleId)
    {
        HomeData data = HomeData;
        for (int i = 0; i < data.Roles.Count; i++)
        {
            if (data.Roles[i].RoleId == roleId)
            {
                if (data.Roles[i].Values == null || data.Roles[i].Values.Length < ROLE_VALUE_COUNT)
                {
                    data.Roles[i].Values = GetInitValues(roleId);
                }
                return data.Roles[i];
            }
        }

        HomeRoleData role = new HomeRoleData();
        role.RoleId = roleId;
        role.Values = GetInitValues(roleId);
        role.LastUpdateTime = ServerTime.Instance.CurrentTimeStamp;
        data.Roles.Add(role);
        data.Save();
        return role;
    }

    /// <summary>
    /// Adds changeValue to one value, kept within 0 and MAX_ROLE_VALUE, and reports the change.
    /// </summary>
    public void ChangeRoleValue(int roleId, HOME_ROLE_VALUE_TYPE valueType, int changeValue)
    {
        if (ApplyRoleValue(roleId, valueType, changeValue))
        {
            HomeData.Save();
        }
    }

    /// <summary>
    /// Brings the pet's values to now: each whole minute since the last update takes the
    /// per-minute rate of TimeReduceHomeValue off each value, except the sleep value of a
    /// sleeping pet, which gains it.
    /// </summary>
    public void CalculateTimeValueChange(int roleId)
    {
        HomeRoleData role = GetRoleData(roleId);
        uint now = ServerTime.Instance.CurrentTimeStamp;
        if (role.LastUpdateTime == 0 || now < role.LastUpdateTime)
        {
            role.LastUpdateTime = now;
            HomeData.Save();
            return;
        }

        int minutes = (int)((now - role.LastUpdateTime) / 60);
        if (minutes <= 0)
        {
            return;
        }
        // Only whole minutes are used; the rest counts toward the next call.
        role.LastUpdateTime += (uint)(minutes * 60);

        int[] rates = GetReduceRates(roleId);
        for (int i = 0; i < ROLE_VALUE_COUNT && i < rates.Length; i++)
        {
            long change = (long)rates[i] * minutes;
            if (change > MAX_ROLE_VALUE)
            {
                change = MAX_ROLE_VALUE;
            }
            HOME_ROLE_VALUE_TYPE type = (HOME_ROLE_VALUE_TYPE)i;
            int oldValue = role.Values[i];
            if (type == HOME_ROLE_VALUE_TYPE.SLEEP && role.Sleeping)
            {
                ApplyRoleValue(roleId, type, (int)change);
            }
            else
            {
                ApplyRoleValue(roleId, type, -(int)change);
            }
            if (type == HOME_ROLE_VALUE_TYPE.FULL)
            {
                CheckHungryFavoriteFood(roleId, oldValue, role.Values[i]);
            }
        }
        HomeData.Save();
    }

    public void RoleWakeup(int roleId)
    {
        HomeRoleData role = GetRoleData(roleId);
        if (role.Sleeping)
        {
            role.Sleeping = false;
            HomeData.Save();
        }
    }
    #endregion

    #region 喂食
    /// <summary>
    /// Feeds one home item: food raises fullness by its ConfigItem.ItemValue; medicine raises the
    /// value its ConfigItem.ItemMode (a HOME_MEDICINE_TYPE) names: hunger the fullness, recover the
    /// happiness, energy the sleep value. The favourite food the pet asked for gives its award.
    /// </summary>
    public void FeedItem(int roleId, int itemId)
    {
        ConfigHomeItem homeItem = ConfigHomeItem.GetByKey(itemId);
        ConfigItem item = ConfigItem.GetByKey(itemId);
        if (homeItem == null || item == null)
        {
            return;
        }

        HomeRoleData role = GetRoleData(roleId);
        int oldFull = role.Values[(int)HOME_ROLE_VALUE_TYPE.FULL];
        HOME_ROLE_VALUE_TYPE valueType = HOME_ROLE_VALUE_TYPE.FULL;
        if (homeItem.Type == (int)HOME_ITEM_TYPE.MEDICINE)
        {
            int medicine;
            int.TryParse(item.ItemMode, out medicine);
            switch ((HOME_MEDICINE_TYPE)medicine)
            {
                case HOME_MEDICINE_TYPE.RECOVER: valueType = HOME_ROLE_VALUE_TYPE.HAPPY; break;
                case HOME_MEDICINE_TYPE.ENERGY: valueType = HOME_ROLE_VALUE_TYPE.SLEEP; break;
                default: valueType = HOME_ROLE_VALUE_TYPE.FULL; break;
            }
        }
        ApplyRoleValue(roleId, valueType, item.ItemValue);

        if (role.FavoriteFoodId != 0 && role.FavoriteFoodId == itemId)
        {
            role.FavoriteFoodId = 0;
            GiveFavoriteFoodAward();
        }
        CheckHungryFavoriteFood(roleId, oldFull, role.Values[(int)HOME_ROLE_VALUE_TYPE.FULL]);
        HomeData.Save();
    }

    /// <summary>
    /// A hungry pet (fullness under NEED_ROLE_VALUE) that asks for nothing yet picks one of its
    /// ConfigElfInitData.FavoriteFood at random; once it is no longer hungry it stops asking.
    /// Returns the food asked for, 0 for none.
    /// </summary>
    public int CheckHungryFavoriteFood(int roleId, int oldValue, int newValue)
    {
        HomeRoleData role = GetRoleData(roleId);
        if (newValue >= NEED_ROLE_VALUE)
        {
            if (role.FavoriteFoodId != 0)
            {
                role.FavoriteFoodId = 0;
                HomeData.Save();
            }
            return 0;
        }

        if (role.FavoriteFoodId == 0)
        {
            ConfigElfInitData config = ConfigElfInitData.GetByKey(roleId);
            if (config != null && !string.IsNullOrEmpty(config.FavoriteFood))
            {
                int[] foods = Utils.ConvertStringArrayToIntArray(config.FavoriteFood.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries));
                if (foods.Length > 0)
                {
                    role.FavoriteFoodId = foods[UnityEngine.Random.Range(0, foods.Length)];
                    HomeData.Save();
                }
            }
        }
        return role.FavoriteFoodId;
    }

    /// <summary>
    /// Draws one ConfigHomeFavoriteFoodAward row by weight and gives its items.
    /// </summary>
    private void GiveFavoriteFoodAward()
    {
        if (ConfigHomeFavoriteFoodAward.datas == null)
        {
            return;
        }
        ConfigHomeFavoriteFoodAward award = RandomUtil.GetOneRandomItem(new List<ConfigHomeFavoriteFoodAward>(ConfigHomeFavoriteFoodAward.datas));
        if (award != null)
        {
            AddItems(award.Items, FlowReason.HomeFavoriteFood);
        }
    }
    #endregion

    private bool ApplyRoleValue(int roleId, HOME_ROLE_VALUE_TYPE valueType, int changeValue)
    {
        int index = (int)valueType;
        if (index < 0 || index >= ROLE_VALUE_COUNT)
        {
            return false;
        }
        HomeRoleData role = GetRoleData(roleId);
        int oldValue = role.Values[index];
        int newValue = ClampValue(oldValue + changeValue);
        if (newValue == oldValue)
        {
            return false;
        }
        role.Values[index] = newValue;
        if (RoleValueChange != null)
        {
            RoleValueChange(roleId, valueType, newValue - oldValue);
        }
        return true;
    }

    private static int ClampValue(int value)
    {
        return Math.Max(0, Math.Min(MAX_ROLE_VALUE, value));
    }

    private int[] GetInitValues(int roleId)
    {
        int[] values = new int[ROLE_VALUE_COUNT];
        int[] init = null;
        ConfigElfInitData config = ConfigElfInitData.GetByKey(roleId);
        if (config != null && !string.IsNullOrEmpty(config.HomeInitValue))
        {
            init = Utils.ConvertStringArrayToIntArray(config.HomeInitValue.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
        }
        for (int i = 0; i < ROLE_VALUE_COUNT; i++)
        {
            // A pet with no configured start value starts content.
            values[i] = (init != null && i < init.Length) ? ClampValue(init[i]) : MAX_ROLE_VALUE;
        }
        return values;
    }

    private int[] GetReduceRates(int roleId)
    {
        ConfigElfInitData config = ConfigElfInitData.GetByKey(roleId);
        if (config == null || string.IsNullOrEmpty(config.TimeReduceHomeValue))
        {
            return new int[0];
        }
        return Utils.ConvertStringArrayToIntArray(config.TimeReduceHomeValue.Split(','));
    }

    /// <summary>
    /// Gives "itemId:count" entries separated by commas, as ConfigHome and the award rows write
    /// them.
    /// </summary>
    private static void AddItems(string items, FlowReason reason)
    {
        if (string.IsNullOrEmpty(items))
        {
            return;
        }
        string[] entries = items.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < entries.Length; i++)
        {
            string[] pair = entries[i].Split(':');
            int itemId, count;
            if (pair.Length == 2 && int.TryParse(pair[0], out itemId) && int.TryParse(pair[1], out count) && count > 0)
            {
                PlayerItemManager.AddItem(itemId, count, reason);
            }
        }
        GDM.SaveGameData();
    }
}

public static partial class GDM
{
    public static HomeData HomeData
    {
        get { return Get<HomeData>(); }
    }
}

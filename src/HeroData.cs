using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Record the information of the current character locally.
/// </summary>
[Serializable]
public class HeroData
{
    /// <summary>
    /// Current characters.
    /// </summary>
    public int selectedHeroId;

    /// <summary>
    /// Has obtained characters.
    /// </summary>
    public Dictionary<int, HeroStatus> unlockHeros;

    #region Embedded type definition.
    /// <summary>  
    /// Character's attribute.  
    /// </summary>  
    [Serializable]
    public class HeroStatus
    {
        public int HeroId;
        public int lv;
    }
    #endregion

    /// <summary>
    /// Init replaces any saved dictionary. The player starts with hero 1001 at level 1, and that
    /// hero is selected.
    /// </summary>
    public void Init()
    {
        unlockHeros = new Dictionary<int, HeroStatus>();
        HeroStatus s = new HeroStatus();
        s.HeroId = 1001;
        s.lv = 1;
        unlockHeros.Add(s.HeroId, s);

        selectedHeroId = s.HeroId;
    }
}

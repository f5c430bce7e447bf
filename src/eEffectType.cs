/*
 * Lists every visual effect the game can spawn, pairing each explicit numeric value with a prefab
 * resource path stored in a System.ComponentModel Description attribute, which is why that
 * namespace is imported. Values run without gaps from None at 0 to Zhuayin_EF at 45, and Max at 46
 * closes the list with no path. The path lives only in the attribute, so a member name and its
 * prefab file name can differ.
 */
using System.ComponentModel;

/// <summary>
/// 特效类型 Description为特效预制体路径
/// </summary>
public enum eEffectType : int
{
    /// <summary>
    /// Even None carries a path, so every member below Max has a Description to read.
    /// </summary>
    [Description("Prefabs/Effect/None")]
    None = 0,
    [Description("Prefabs/Effects/BeanExplosion2_Prefab")]
    BeanExplosion = 1,
    [Description("Prefabs/Effects/daoju_fg")]
    DaoJuFaGuang = 2,
    [Description("Prefabs/Effect/ShengjiHalf")]
    ShengjiHalf = 3,
    [Description("Prefabs/Effects/juese_jiesuo_01")]
    JieSuo = 4,
    [Description("Prefabs/Effects/sbjb_hy")]
    sbjb_hy = 5,
    [Description("Prefabs/Effects/sctx_ql")]
    sctx_ql = 6,
    [Description("Prefabs/Effects/tubiao_hg")]
    tubiao_hg = 7,
    [Description("Prefabs/Effects/wdcf_ql")]
    wdcf_ql = 8,
    [Description("Prefabs/Effects/wdcf_yunwu")]
    wdcf_yunwu = 9,
    [Description("Prefabs/Effects/XuanYun_EF")]
    XuanYun_EF = 10,
    [Description("Prefabs/Effects/wupingshanguang_EF")]
    wupingshanguang_EF = 11,
    [Description("Prefabs/Effects/baofatuowei_blue")]
    baofatuowei_blue = 12,
    /// <summary>
    /// Member and file names can differ: mojing_suduxian points at suduxian_garfield and
    /// ShengJiyan_EF at chedeng_EF, so trace an asset by its path rather than its name.
    /// </summary>
    [Description("Prefabs/Effects/suduxian_garfield")]
    mojing_suduxian = 13,
    [Description("Prefabs/Effects/shengji_EF")]
    shengji_EF = 14,
    [Description("Prefabs/Effects/chedeng_EF")]
    ShengJiyan_EF = 15,
    [Description("Prefabs/Effects/juese_fh")]
    FuHuo = 16,
    [Description("Prefabs/Effects/ct_fg")]
    citiexifu = 17,
    [Description("Prefabs/Effects/hdjb_fg_01")]
    ShiQuJinBi = 18,
    [Description("Prefabs/Effects/hddj_lh")]
    shiqudaoju_blue = 19,
    [Description("Prefabs/Effects/shiqudaoju_yellow")]
    shiqvdaoju = 20,
    [Description("Prefabs/Effects/shengjijingyan_EF")]
    shengjijingyan_EF = 21,
    [Description("Prefabs/Effects/jiayuan_cys")]
    HomeMedicine = 22,
    [Description("Prefabs/Effects/Aircraft_Fly")]
    Aircraft_Fly = 23,
    [Description("Prefabs/Effects/Aircraft_Fly02")]
    Aircraft_Fly02 = 24,
    [Description("Prefabs/Effects/jiayuan_jy")]
    HomeExp = 25,
    [Description("Prefabs/Effects/jiayuan_sj")]
    HomeUpgrade = 26,
    [Description("Prefabs/Effects/jiayuan_sm")]
    HomeSleeping = 27,
    [Description("Prefabs/Effects/jiayuan_sd")]
    HomeBathroomWater = 28,
    [Description("Prefabs/Effects/TV_xuehua")]
    HomeTV = 29,
    [Description("Prefabs/Effects/jiayuan_pp")]
    HomeBubble = 30,
    [Description("Prefabs/Effects/maohan_EF")]
    HomeRoleUncomfort = 31,
    [Description("Prefabs/Effects/canyingfei_EF")]
    HomeRoleDirty = 32,
    [Description("Prefabs/Effects/juese_sj")]
    jueseSj = 33,
    [Description("Prefabs/Effects/jingyan_huode")]
    HomeExpTrail = 34,
    [Description("Prefabs/Effects/jiayuanXuanYun_EF")]
    HomeRoleFaint = 35,
    [Description("Prefabs/Effects/juese_ph")]
    HomeRoleFire = 36,
    [Description("Prefabs/Effects/juese_my")]
    HomeRoleSmoke = 37,
    [Description("Prefabs/Effects/shouzhi_EF")]
    shouzhi_EF = 38,
    [Description("Prefabs/Effects/aixing_EF")]
    aixing_EF = 39,
    [Description("Prefabs/Effects/aixing_EF_Bed")]
    aixing_EF_Bed = 40,
    [Description("Prefabs/Effects/aixing_EF_WC")]
    aixing_EF_WC = 41,
    [Description("Prefabs/Effects/aixing_EF_Food")]
    aixing_EF_Food = 42,
    [Description("Prefabs/Effects/aixing_EF_Main")]
    aixing_EF_Main = 43,
    [Description("Prefabs/Effects/dianji_EF")]
    dianji_EF = 44,
    [Description("Prefabs/Effects/Zhuayin_EF")]
    Zhuayin_EF = 45,
    /// <summary>
    /// Max equals the number of effects (46, one past Zhuayin_EF at 45) and has no Description, so
    /// it fits bounds checks and array sizes but not asset lookup; a new effect takes 46 and Max
    /// moves up one.
    /// </summary>
    Max = 46,
}

/*
 * Builds a fixed table of 11 skin records in a static constructor, ties each to an elf by ElfID,
 * and indexes them by SkinID for GetByKey. Every numeric property passes its value through a
 * DataLock.Instance locked call on set and the matching UnLocked call on get, so the private
 * fields never hold the plain values. The static constructor runs once, on first use of the type.
 * It fills datas in listed order and adds each record to map right after setting its fields, and
 * GetByKey only reads map afterward.
 */
using System.Collections.Generic;

public class ConfigElfSkin : IBaseDataObject {
    /// <summary>
    /// Holds the result of getintLockedValue, not the id itself. map keys come from the SkinID
    /// getter, so lookups use the plain id.
    /// </summary>
    private int _skinid; //330011
    public int SkinID {
        get { return DataLock.Instance.getintUnLockedValue(_skinid); }
        set { _skinid = DataLock.Instance.getintLockedValue(value); }
    }
    public string SkinName { get; set; } //雷伊
    private int _elfid; //33001
    public int ElfID {
        get { return DataLock.Instance.getintUnLockedValue(_elfid); }
        set { _elfid = DataLock.Instance.getintLockedValue(value); }
    }
    public string SkinPath { get; set; } //Prefabs/Characters/LeiYi/LeiYi
    public string SkinExpressionPath { get; set; } //Prefabs/Characters/LeiYi/LeiYI_Normal
    private int _itemid; //37001
    public int ItemID {
        get { return DataLock.Instance.getintUnLockedValue(_itemid); }
        set { _itemid = DataLock.Instance.getintLockedValue(value); }
    }
    public string Describe { get; set; }
    /// <summary>
    /// In the data below, records with IntroductionOrNot 0 set ScoreEx, Coin, HPEx and AttackEx all
    /// to 0. Each record with IntroductionOrNot 1 sets at least one of them, e.g. 330042 has HPEx
    /// 300 and AttackEx 40.
    /// </summary>
    private float _scoreex; //0
    public float ScoreEx {
        get { return DataLock.Instance.getfloatUnLockedValue(_scoreex); }
        set { _scoreex = DataLock.Instance.getfloatLockedValue(value); }
    }
    private float _coin; //0
    public float Coin {
        get { return DataLock.Instance.getfloatUnLockedValue(_coin); }
        set { _coin = DataLock.Instance.getfloatLockedValue(value); }
    }
    private int _hpex; //0
    public int HPEx {
        get { return DataLock.Instance.getintUnLockedValue(_hpex); }
        set { _hpex = DataLock.Instance.getintLockedValue(value); }
    }
    private int _attackex; //0
    public int AttackEx {
        get { return DataLock.Instance.getintUnLockedValue(_attackex); }
        set { _attackex = DataLock.Instance.getintLockedValue(value); }
    }
    /// <summary>
    /// In every record below, ActiveSkillId is ElfID times 100 plus the last digit of SkinID: 33001
    /// × 100 + 2 = 3300102 for skin 330012.
    /// </summary>
    private int _activeskillid; //3300101
    public int ActiveSkillId {
        get { return DataLock.Instance.getintUnLockedValue(_activeskillid); }
        set { _activeskillid = DataLock.Instance.getintLockedValue(value); }
    }
    public string SkinEffectsPath { get; set; }
    private int _introductionornot; //0
    public int IntroductionOrNot {
        get { return DataLock.Instance.getintUnLockedValue(_introductionornot); }
        set { _introductionornot = DataLock.Instance.getintLockedValue(value); }
    }

    public static ConfigElfSkin[] datas;
    public static Dictionary<int, ConfigElfSkin> map;
    /// <summary>
    /// Any exception inside this static constructor, such as a repeated key in map.Add or an index
    /// past the array, surfaces as TypeInitializationException and leaves the type unusable from
    /// then on. Every numeric setter also calls DataLock.Instance, so DataLock must be usable
    /// whenever this type is first touched.
    /// </summary>
    static ConfigElfSkin() {
        // The length must equal the number of records filled below. A twelfth record would throw
        // IndexOutOfRangeException, and fewer records would leave null slots in datas.
        datas = new ConfigElfSkin[11];
        map = new Dictionary<int, ConfigElfSkin>();

        // Each SkinID here equals ElfID times 10 plus a per-elf index, e.g. elf 33001 gives 330011
        // and 330012. SkinIDs must stay unique across all records for map.Add to succeed.
        datas[0] = new ConfigElfSkin();
        datas[0].SkinID = 330011;
        datas[0].SkinName = "雷伊";
        datas[0].ElfID = 33001;
        datas[0].SkinPath = "Prefabs/Characters/LeiYi/LeiYi";
        datas[0].SkinExpressionPath = "Prefabs/Characters/LeiYi/LeiYI_Normal";
        datas[0].ItemID = 37001;
        datas[0].Describe = "";
        datas[0].ScoreEx = 0;
        datas[0].Coin = 0;
        datas[0].HPEx = 0;
        datas[0].AttackEx = 0;
        datas[0].ActiveSkillId = 3300101;
        datas[0].SkinEffectsPath = "";
        datas[0].IntroductionOrNot = 0;
        // The record is added only after its fields are set, so the key is read back through the
        // SkinID getter as the plain id. A repeated SkinID makes map.Add throw ArgumentException.
        map.Add(datas[0].SkinID, datas[0]);

        // This is a second skin for elf 33001. Several elves have two records, so ElfID is not
        // unique and cannot serve as a map key.
        datas[1] = new ConfigElfSkin();
        datas[1].SkinID = 330012;
        datas[1].SkinName = "黑暗雷伊";
        datas[1].ElfID = 33001;
        datas[1].SkinPath = "Prefabs/Characters/LeiYi/LeiYi_Black_Clothes";
        datas[1].SkinExpressionPath = "Prefabs/Characters/LeiYi/LeiYI_Normal";
        datas[1].ItemID = 37002;
        datas[1].Describe = "黑暗雷伊所特有的负电子力量和暗雷战斗服能引导出他可怕的雷电之力。";
        datas[1].ScoreEx = 0.05f;
        datas[1].Coin = 0;
        datas[1].HPEx = 0;
        datas[1].AttackEx = 10;
        datas[1].ActiveSkillId = 3300102;
        datas[1].SkinEffectsPath = "Prefabs/Effect/Leiyi_PiFuDian_EF";
        datas[1].IntroductionOrNot = 1;
        map.Add(datas[1].SkinID, datas[1]);

        datas[2] = new ConfigElfSkin();
        datas[2].SkinID = 330021;
        datas[2].SkinName = "盖亚";
        datas[2].ElfID = 33002;
        datas[2].SkinPath = "Prefabs/Characters/GaiYa/GaiYa";
        datas[2].SkinExpressionPath = "Prefabs/Characters/GaiYa/GaiYa_Normal";
        datas[2].ItemID = 37003;
        datas[2].Describe = "";
        datas[2].ScoreEx = 0;
        datas[2].Coin = 0;
        datas[2].HPEx = 0;
        datas[2].AttackEx = 0;
        datas[2].ActiveSkillId = 3300201;
        datas[2].SkinEffectsPath = "";
        datas[2].IntroductionOrNot = 0;
        map.Add(datas[2].SkinID, datas[2]);

        datas[3] = new ConfigElfSkin();
        datas[3].SkinID = 330031;
        datas[3].SkinName = "卡修斯";
        datas[3].ElfID = 33003;
        datas[3].SkinPath = "Prefabs/Characters/KaXiuSi/KaXiuSi";
        datas[3].SkinExpressionPath = "Prefabs/Characters/KaXiuSi/KaXiuSi_Normal";
        datas[3].ItemID = 37004;
        datas[3].Describe = "";
        datas[3].ScoreEx = 0;
        datas[3].Coin = 0;
        datas[3].HPEx = 0;
        datas[3].AttackEx = 0;
        datas[3].ActiveSkillId = 3300301;
        datas[3].SkinEffectsPath = "";
        datas[3].IntroductionOrNot = 0;
        map.Add(datas[3].SkinID, datas[3]);

        datas[4] = new ConfigElfSkin();
        datas[4].SkinID = 330041;
        datas[4].SkinName = "布莱克";
        datas[4].ElfID = 33004;
        datas[4].SkinPath = "Prefabs/Characters/Black/Black";
        datas[4].SkinExpressionPath = "Prefabs/Characters/Black/Black_Normal";
        datas[4].ItemID = 37005;
        datas[4].Describe = "";
        datas[4].ScoreEx = 0;
        datas[4].Coin = 0;
        datas[4].HPEx = 0;
        datas[4].AttackEx = 0;
        datas[4].ActiveSkillId = 3300401;
        datas[4].SkinEffectsPath = "";
        datas[4].IntroductionOrNot = 0;
        map.Add(datas[4].SkinID, datas[4]);

        datas[5] = new ConfigElfSkin();
        datas[5].SkinID = 330042;
        datas[5].SkinName = "洛基";
        datas[5].ElfID = 33004;
        datas[5].SkinPath = "Prefabs/Characters/Black/Black_Loki";
        datas[5].SkinExpressionPath = "Prefabs/Characters/Black/Black_Loki_Normal";
        datas[5].ItemID = 37007;
        datas[5].Describe = "布莱克化身洛基，使用邪神之力击溃一切阻挡在面前的敌人。";
        datas[5].ScoreEx = 0;
        datas[5].Coin = 0;
        datas[5].HPEx = 300;
        datas[5].AttackEx = 40;
        datas[5].ActiveSkillId = 3300402;
        datas[5].SkinEffectsPath = "Prefabs/Effect/BuLaiKe_PiFu_EF";
        datas[5].IntroductionOrNot = 1;
        map.Add(datas[5].SkinID, datas[5]);

        // datas is not sorted by SkinID: 330042 sits at index 5 and 330032 at index 6. Code that
        // needs order by elf or skin id must sort rather than rely on array position.
        datas[6] = new ConfigElfSkin();
        datas[6].SkinID = 330032;
        datas[6].SkinName = "急速之影";
        datas[6].ElfID = 33003;
        datas[6].SkinPath = "Prefabs/Characters/KaXiuSi/KaXiuSi_New";
        datas[6].SkinExpressionPath = "Prefabs/Characters/KaXiuSi/KaXiuSi_Face_New";
        datas[6].ItemID = 37006;
        datas[6].Describe = "急速奔跑在黑夜的神秘之影，猎杀黑暗中的一切罪恶。";
        datas[6].ScoreEx = 0;
        datas[6].Coin = 0.2f;
        datas[6].HPEx = 0;
        datas[6].AttackEx = 30;
        datas[6].ActiveSkillId = 3300302;
        datas[6].SkinEffectsPath = "";
        datas[6].IntroductionOrNot = 1;
        map.Add(datas[6].SkinID, datas[6]);

        datas[7] = new ConfigElfSkin();
        datas[7].SkinID = 330051;
        datas[7].SkinName = "缪斯";
        datas[7].ElfID = 33005;
        datas[7].SkinPath = "Prefabs/Characters/MiuSi/MiuSi";
        datas[7].SkinExpressionPath = "Prefabs/Characters/MiuSi/MiuSi_Normal";
        datas[7].ItemID = 37008;
        datas[7].Describe = "";
        datas[7].ScoreEx = 0;
        datas[7].Coin = 0;
        datas[7].HPEx = 0;
        datas[7].AttackEx = 0;
        datas[7].ActiveSkillId = 3300501;
        datas[7].SkinEffectsPath = "";
        datas[7].IntroductionOrNot = 0;
        map.Add(datas[7].SkinID, datas[7]);

        datas[8] = new ConfigElfSkin();
        datas[8].SkinID = 330022;
        datas[8].SkinName = "铁甲万能侠";
        datas[8].ElfID = 33002;
        datas[8].SkinPath = "Prefabs/Characters/GaiYa/GaiYa_New";
        datas[8].SkinExpressionPath = "Prefabs/Characters/GaiYa/GaiYa_Face_New";
        datas[8].ItemID = 37009;
        datas[8].Describe = "";
        datas[8].ScoreEx = 0.2f;
        datas[8].Coin = 0;
        datas[8].HPEx = 500;
        datas[8].AttackEx = 0;
        datas[8].ActiveSkillId = 3300202;
        datas[8].SkinEffectsPath = "";
        datas[8].IntroductionOrNot = 1;
        map.Add(datas[8].SkinID, datas[8]);

        datas[9] = new ConfigElfSkin();
        datas[9].SkinID = 330052;
        datas[9].SkinName = "卯月缪斯";
        datas[9].ElfID = 33005;
        datas[9].SkinPath = "Prefabs/Characters/MiuSi/MiuSi_Moon";
        datas[9].SkinExpressionPath = "Prefabs/Characters/MiuSi/MiuSi_Moon_Normal";
        datas[9].ItemID = 37010;
        datas[9].Describe = "新时代的缪斯，用科技的力量武装自己，扫除一切邪恶。";
        datas[9].ScoreEx = 0.2f;
        datas[9].Coin = 0;
        datas[9].HPEx = 0;
        datas[9].AttackEx = 50;
        datas[9].ActiveSkillId = 3300502;
        datas[9].SkinEffectsPath = "";
        datas[9].IntroductionOrNot = 1;
        map.Add(datas[9].SkinID, datas[9]);

        datas[10] = new ConfigElfSkin();
        datas[10].SkinID = 330061;
        datas[10].SkinName = "米瑞斯";
        datas[10].ElfID = 33006;
        datas[10].SkinPath = "Prefabs/Characters/MiRuiSi/MiRuiSi";
        datas[10].SkinExpressionPath = "Prefabs/Characters/MiRuiSi/MiRuiSi_Normal";
        datas[10].ItemID = 37011;
        datas[10].Describe = "";
        datas[10].ScoreEx = 0;
        datas[10].Coin = 0;
        datas[10].HPEx = 0;
        datas[10].AttackEx = 0;
        datas[10].ActiveSkillId = 3300601;
        datas[10].SkinEffectsPath = "";
        datas[10].IntroductionOrNot = 0;
        map.Add(datas[10].SkinID, datas[10]);

    }

    /// <summary>
    /// Returns the record whose SkinID equals key, or null when none does. Passing an ElfID such as
    /// 33001 finds nothing, because map holds only SkinIDs.
    /// </summary>
    public static ConfigElfSkin GetByKey(int key) {
        ConfigElfSkin info;
        if (map.TryGetValue(key, out info)) {
            return info;
        }
        return null;
    }
}

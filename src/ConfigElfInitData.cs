/*
 * Holds one protobuf-net record of per-elf starting settings, tagged 1 through 34, plus a static
 * lookup from key to record. Each numeric property keeps its value in a private field after
 * passing it through DrarolixTools.EnValue, and hands it back through DrarolixTools.DesValue.
 * String and array members are plain fields stored as given. protobuf-net reads and writes the
 * tagged properties through these accessors, so serialized data carries the DesValue result and
 * loading runs EnValue. The static datas and map start null here, and GetByKey needs map assigned
 * before use.
 */
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Tag numbers identify members in serialized data, so renumbering or reusing a tag makes existing
/// data load into the wrong member.
/// </summary>
[ProtoContract]
public class ConfigElfInitData : IBaseDataObject {
    /// <summary>
    /// Backing fields like this one carry no tag, so protobuf-net never touches them directly. Read
    /// them only through the property, since the stored value is the EnValue result rather than the
    /// assigned number.
    /// </summary>
    private int _ElfId;
    [ProtoMember(1)]
    public int ElfId {
        get { return DrarolixTools.DesValue(_ElfId); }
        set { _ElfId = DrarolixTools.EnValue(value); }
    }
    [ProtoMember(2)]
    public string ElfName;
    private int _Form;
    [ProtoMember(3)]
    public int Form {
        get { return DrarolixTools.DesValue(_Form); }
        set { _Form = DrarolixTools.EnValue(value); }
    }
    private int _BaseForm;
    [ProtoMember(4)]
    public int BaseForm {
        get { return DrarolixTools.DesValue(_BaseForm); }
        set { _BaseForm = DrarolixTools.EnValue(value); }
    }
    private int _CheckID;
    [ProtoMember(5)]
    public int CheckID {
        get { return DrarolixTools.DesValue(_CheckID); }
        set { _CheckID = DrarolixTools.EnValue(value); }
    }
    private int _CheckValue;
    [ProtoMember(6)]
    public int CheckValue {
        get { return DrarolixTools.DesValue(_CheckValue); }
        set { _CheckValue = DrarolixTools.EnValue(value); }
    }
    private int _UnlockID;
    [ProtoMember(7)]
    public int UnlockID {
        get { return DrarolixTools.DesValue(_UnlockID); }
        set { _UnlockID = DrarolixTools.EnValue(value); }
    }
    private int _UnlockValue;
    [ProtoMember(8)]
    public int UnlockValue {
        get { return DrarolixTools.DesValue(_UnlockValue); }
        set { _UnlockValue = DrarolixTools.EnValue(value); }
    }
    private int _LevelLimit;
    [ProtoMember(9)]
    public int LevelLimit {
        get { return DrarolixTools.DesValue(_LevelLimit); }
        set { _LevelLimit = DrarolixTools.EnValue(value); }
    }
    /// <summary>
    /// Float members use the float overloads of EnValue and DesValue, with the same store-and-read
    /// pattern as the int members.
    /// </summary>
    private float _SuperTime;
    [ProtoMember(10)]
    public float SuperTime {
        get { return DrarolixTools.DesValue(_SuperTime); }
        set { _SuperTime = DrarolixTools.EnValue(value); }
    }
    private int _BasicLive;
    [ProtoMember(11)]
    public int BasicLive {
        get { return DrarolixTools.DesValue(_BasicLive); }
        set { _BasicLive = DrarolixTools.EnValue(value); }
    }
    private int _BasicAttack;
    [ProtoMember(12)]
    public int BasicAttack {
        get { return DrarolixTools.DesValue(_BasicAttack); }
        set { _BasicAttack = DrarolixTools.EnValue(value); }
    }
    private float _MagnetTime;
    [ProtoMember(13)]
    public float MagnetTime {
        get { return DrarolixTools.DesValue(_MagnetTime); }
        set { _MagnetTime = DrarolixTools.EnValue(value); }
    }
    private float _HelmetTime;
    [ProtoMember(14)]
    public float HelmetTime {
        get { return DrarolixTools.DesValue(_HelmetTime); }
        set { _HelmetTime = DrarolixTools.EnValue(value); }
    }
    private float _FlightTime;
    [ProtoMember(15)]
    public float FlightTime {
        get { return DrarolixTools.DesValue(_FlightTime); }
        set { _FlightTime = DrarolixTools.EnValue(value); }
    }
    private float _DoubleCoinTime;
    [ProtoMember(16)]
    public float DoubleCoinTime {
        get { return DrarolixTools.DesValue(_DoubleCoinTime); }
        set { _DoubleCoinTime = DrarolixTools.EnValue(value); }
    }
    private float _TimeLimit;
    [ProtoMember(17)]
    public float TimeLimit {
        get { return DrarolixTools.DesValue(_TimeLimit); }
        set { _TimeLimit = DrarolixTools.EnValue(value); }
    }
    private float _BasicBean;
    [ProtoMember(18)]
    public float BasicBean {
        get { return DrarolixTools.DesValue(_BasicBean); }
        set { _BasicBean = DrarolixTools.EnValue(value); }
    }
    private float _BasicPoint;
    [ProtoMember(19)]
    public float BasicPoint {
        get { return DrarolixTools.DesValue(_BasicPoint); }
        set { _BasicPoint = DrarolixTools.EnValue(value); }
    }
    private int _SpecialSkillId;
    [ProtoMember(20)]
    public int SpecialSkillId {
        get { return DrarolixTools.DesValue(_SpecialSkillId); }
        set { _SpecialSkillId = DrarolixTools.EnValue(value); }
    }
    [ProtoMember(21)]
    public string Model;
    [ProtoMember(22)]
    public string AnimPath;
    [ProtoMember(23)]
    public string Description;
    [ProtoMember(24)]
    public string IconName;
    /// <summary>
    /// Skin is a plain public array, so callers get the same instance and editing its elements
    /// changes this record.
    /// </summary>
    [ProtoMember(25)]
    public int[] Skin;
    private int _SoundId;
    [ProtoMember(26)]
    public int SoundId {
        get { return DrarolixTools.DesValue(_SoundId); }
        set { _SoundId = DrarolixTools.EnValue(value); }
    }
    [ProtoMember(27)]
    public string Letters;
    [ProtoMember(28)]
    public string TimeReduceHomeValue;
    [ProtoMember(29)]
    public string EndlessReduceHomeValue;
    [ProtoMember(30)]
    public string HomeSleepTips;
    [ProtoMember(31)]
    public string FavoriteFood;
    [ProtoMember(32)]
    public string HomeInitValue;
    [ProtoMember(33)]
    public string UnlikeFood;
    private int _Sort;
    [ProtoMember(34)]
    public int Sort {
        get { return DrarolixTools.DesValue(_Sort); }
        set { _Sort = DrarolixTools.EnValue(value); }
    }


    /// <summary>
    /// datas and map are shared by every caller, and nothing in this class assigns them.
    /// </summary>
    public static ConfigElfInitData[] datas;
    public static Dictionary<int, ConfigElfInitData> map;
    /// <summary>
    /// Looks up a record in map and returns null when the key is absent, so callers must check the
    /// result. If map is still null, TryGetValue throws NullReferenceException. The key is whatever
    /// was used when map was filled, and nothing here ties it to ElfId.
    /// </summary>
    public static ConfigElfInitData GetByKey(int key) {
        ConfigElfInitData info;
        if (map.TryGetValue(key, out info)) {
            return info;
        }
        return null;
    }
}

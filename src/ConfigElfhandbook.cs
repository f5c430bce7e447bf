/*
 * Defines a fixed table of 9 handbook records, builds it once in a static constructor and indexes
 * it by ElfhandbookID for GetByKey. Integer members go through DataLock.Instance getintLockedValue
 * on set and getintUnLockedValue on get, while arrays and strings are stored as given. Each record
 * pairs a PieceNum with a PiecePro list of exactly that many "low-high" strings, and RewardType
 * with a RewardNum array of the same length.
 */
using System.Collections.Generic;

public class ConfigElfhandbook : IBaseDataObject {
    private int _elfhandbookid; //1
    public int ElfhandbookID {
        get { return DataLock.Instance.getintUnLockedValue(_elfhandbookid); }
        set { _elfhandbookid = DataLock.Instance.getintLockedValue(value); }
    }
    public string ElfhandbookName { get; set; } //米咔
    private int _piecenum; //3
    public int PieceNum {
        get { return DataLock.Instance.getintUnLockedValue(_piecenum); }
        set { _piecenum = DataLock.Instance.getintLockedValue(value); }
    }
    /// <summary>
    /// RewardType and RewardNum line up by index, and in every record below both hold one element,
    /// e.g. 2 with 200. The getters return the stored array itself, so editing it changes the
    /// shared table.
    /// </summary>
    public int[] RewardType { get; set; } //2
    public int[] RewardNum { get; set; } //200
    /// <summary>
    /// In the data below, CollectRequire is always ElfhandbookID minus 1, running from 0 through 8.
    /// </summary>
    private int _collectrequire; //0
    public int CollectRequire {
        get { return DataLock.Instance.getintUnLockedValue(_collectrequire); }
        set { _collectrequire = DataLock.Instance.getintLockedValue(value); }
    }
    public string HandbookIcon { get; set; } //Handbook_npc_mk
    private int _pieceid; //36001
    public int PieceID {
        get { return DataLock.Instance.getintUnLockedValue(_pieceid); }
        set { _pieceid = DataLock.Instance.getintLockedValue(value); }
    }
    /// <summary>
    /// Nothing here parses or checks these low-high strings, so a malformed range stays as written.
    /// </summary>
    public string[] PiecePro { get; set; } //1-3333

    public static ConfigElfhandbook[] datas;
    public static Dictionary<int, ConfigElfhandbook> map;
    /// <summary>
    /// Any exception in this static constructor, such as map.Add on a repeated ElfhandbookID,
    /// becomes a TypeInitializationException and leaves the type unusable.
    /// </summary>
    static ConfigElfhandbook() {
        // The length 9 matches the nine records below. ElfhandbookID equals index plus 1, and
        // PieceID equals 36000 plus ElfhandbookID.
        datas = new ConfigElfhandbook[9];
        map = new Dictionary<int, ConfigElfhandbook>();

        datas[0] = new ConfigElfhandbook();
        datas[0].ElfhandbookID = 1;
        datas[0].ElfhandbookName = "米咔";
        datas[0].PieceNum = 3;
        // A trailing comma in an array initializer adds no element, so this array has length 1.
        datas[0].RewardType = new[]{2,};
        datas[0].RewardNum = new[]{200,};
        datas[0].CollectRequire = 0;
        datas[0].HandbookIcon = "Handbook_npc_mk";
        datas[0].PieceID = 36001;
        // The three spans cover 1 through 10000 with no gap or overlap, with widths 3333, 3333 and
        // 3334.
        datas[0].PiecePro = new[]{@"1-3333",@"3334-6666",@"6667-10000",};
        map.Add(datas[0].ElfhandbookID, datas[0]);

        datas[1] = new ConfigElfhandbook();
        datas[1].ElfhandbookID = 2;
        datas[1].ElfhandbookName = "雷小伊";
        datas[1].PieceNum = 6;
        datas[1].RewardType = new[]{1,};
        datas[1].RewardNum = new[]{20,};
        datas[1].CollectRequire = 1;
        datas[1].HandbookIcon = "Handbook_npc_lxy";
        datas[1].PieceID = 36002;
        // There are six spans to match PieceNum 6: five of width 1800 plus 9001-10000 of width
        // 1000, totalling 10000. Later records move the fifth span's upper bound up, e.g.
        // 7201-9500 leaves 500 for the last span.
        datas[1].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9000",@"9001-10000",};
        map.Add(datas[1].ElfhandbookID, datas[1]);

        datas[2] = new ConfigElfhandbook();
        datas[2].ElfhandbookID = 3;
        datas[2].ElfhandbookName = "盖小亚";
        datas[2].PieceNum = 6;
        datas[2].RewardType = new[]{2,};
        datas[2].RewardNum = new[]{220,};
        datas[2].CollectRequire = 2;
        datas[2].HandbookIcon = "Handbook_npc_gxy";
        datas[2].PieceID = 36003;
        datas[2].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9100",@"9101-10000",};
        map.Add(datas[2].ElfhandbookID, datas[2]);

        datas[3] = new ConfigElfhandbook();
        datas[3].ElfhandbookID = 4;
        datas[3].ElfhandbookName = "卡茨";
        datas[3].PieceNum = 6;
        datas[3].RewardType = new[]{3,};
        datas[3].RewardNum = new[]{15,};
        datas[3].CollectRequire = 3;
        datas[3].HandbookIcon = "Handbook_npc_kc";
        datas[3].PieceID = 36004;
        datas[3].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9200",@"9201-10000",};
        map.Add(datas[3].ElfhandbookID, datas[3]);

        datas[4] = new ConfigElfhandbook();
        datas[4].ElfhandbookID = 5;
        datas[4].ElfhandbookName = "米奥";
        datas[4].PieceNum = 6;
        datas[4].RewardType = new[]{4,};
        datas[4].RewardNum = new[]{15,};
        datas[4].CollectRequire = 4;
        datas[4].HandbookIcon = "Handbook_npc_ma";
        datas[4].PieceID = 36005;
        datas[4].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9300",@"9301-10000",};
        map.Add(datas[4].ElfhandbookID, datas[4]);

        datas[5] = new ConfigElfhandbook();
        datas[5].ElfhandbookID = 6;
        datas[5].ElfhandbookName = "布莱克";
        datas[5].PieceNum = 6;
        datas[5].RewardType = new[]{1,};
        datas[5].RewardNum = new[]{30,};
        datas[5].CollectRequire = 5;
        datas[5].HandbookIcon = "Handbook_npc_blk";
        datas[5].PieceID = 36006;
        datas[5].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9500",@"9501-10000",};
        map.Add(datas[5].ElfhandbookID, datas[5]);

        datas[6] = new ConfigElfhandbook();
        datas[6].ElfhandbookID = 7;
        datas[6].ElfhandbookName = "白小虎";
        datas[6].PieceNum = 6;
        datas[6].RewardType = new[]{2,};
        datas[6].RewardNum = new[]{230,};
        datas[6].CollectRequire = 6;
        datas[6].HandbookIcon = "Handbook_npc_bxh";
        datas[6].PieceID = 36007;
        datas[6].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9500",@"9501-10000",};
        map.Add(datas[6].ElfhandbookID, datas[6]);

        datas[7] = new ConfigElfhandbook();
        datas[7].ElfhandbookID = 8;
        datas[7].ElfhandbookName = "哈库";
        datas[7].PieceNum = 6;
        datas[7].RewardType = new[]{3,};
        datas[7].RewardNum = new[]{20,};
        datas[7].CollectRequire = 7;
        datas[7].HandbookIcon = "Handbook_npc_hk";
        datas[7].PieceID = 36008;
        datas[7].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9500",@"9501-10000",};
        map.Add(datas[7].ElfhandbookID, datas[7]);

        datas[8] = new ConfigElfhandbook();
        datas[8].ElfhandbookID = 9;
        datas[8].ElfhandbookName = "史莱姆";
        datas[8].PieceNum = 6;
        datas[8].RewardType = new[]{4,};
        datas[8].RewardNum = new[]{20,};
        datas[8].CollectRequire = 8;
        datas[8].HandbookIcon = "Handbook_npc_slm";
        datas[8].PieceID = 36009;
        datas[8].PiecePro = new[]{@"1-1800",@"1801-3600",@"3601-5400",@"5401-7200",@"7201-9500",@"9501-10000",};
        map.Add(datas[8].ElfhandbookID, datas[8]);

    }

    /// <summary>
    /// Returns the record for an ElfhandbookID from 1 to 9, or null for any other key, so callers
    /// must handle null.
    /// </summary>
    public static ConfigElfhandbook GetByKey(int key) {
        ConfigElfhandbook info;
        if (map.TryGetValue(key, out info)) {
            return info;
        }
        return null;
    }
}

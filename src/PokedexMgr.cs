/*
 * Tracks each album card as locked, unlocked with a list of owned 1-based piece ids in
 * GDM.PokedexData.Unlocks, or active in activeList, and moves cards between these states. Pieces
 * arrive one at a time through AddPiece, all at once for a currency price, or at random from
 * mystery cards. Activating a full card drops its piece list and unlocks the cards whose
 * CollectRequire names it. The bonus getters sum reward values over active cards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class PokedexMgr
{
    public const int POKEX_ITEM_ID = 42001;
    /// <summary>
    /// 补全碎片道具id
    /// </summary>
    private const int ADD_ALL_PIECE_PRICE_ID = 12001;

    ///<summary>收集补全一张卡片的数量的 ADD_ALL_PIECE_PRICE_ID 道具的数量</summary>
    private const int ADD_ALL_PIECE_PRICE = 200;

    private static Action ne;

    ///<summary>判断是否有可激活的图鉴</summary>
    public static bool ActiveAble()
    {
        ConfigElfhandbook[] configs = ConfigElfhandbook.datas;
        for (int i = 0, c = configs.Length; i < c; i++)
        {
            ConfigElfhandbook config = configs[i];
            if (IsLock(config.ElfhandbookID)) { continue; }
            if (IsActive(config.ElfhandbookID)) { continue; }
            if (IsFull(config.ElfhandbookID)) { return true; }
        }
        return false;
    }

    ///<summary>激活图鉴</summary>
    public static void Active(int ElfhandbookID)
    {
        // Active or locked cards return early, and activation happens only when IsFull finds
        // enough owned pieces.
        if (IsActive(ElfhandbookID)) { return; }
        if (IsLock(ElfhandbookID)) { return; }
        if (IsFull(ElfhandbookID))
        {
            RealActiveElfhandBook(ElfhandbookID);

            // 加一张图鉴后打点
            DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.CardID, ElfhandbookID);
        }
    }

    ///<summary>真正的激活图鉴处理函数</summary>
    public static void RealActiveElfhandBook(int elfHandBookId)
    {
        ConfigElfhandbook eData = ConfigElfhandbook.GetByKey(elfHandBookId);
        // The entry is created when missing, so the piece loop has a list to fill even for a card
        // that was never unlocked.
        if (!GDM.PokedexData.Unlocks.ContainsKey(elfHandBookId))
        {
            GDM.PokedexData.Unlocks.Add(elfHandBookId, new List<string>());
        }
        List<string> LPieceId = GDM.PokedexData.Unlocks[elfHandBookId];
        if (eData != null)
        {
            for (int i = 0; i < eData.PieceNum; i++)
            {
                if (!LPieceId.Contains((i + 1).ToString()))
                {
                    LPieceId.Add((i + 1).ToString());
                }
            }
        }
        // The card moves to the active state here. From then on IsActive and IsLock answer from
        // activeList alone, and its piece list is no longer kept.
        GDM.PokedexData.activeList.Add(elfHandBookId);
        GDM.PokedexData.Unlocks.Remove(elfHandBookId);
        // This runs after the move, so every config whose CollectRequire equals this id gets an
        // empty piece list; activating card 5 unlocks each config with CollectRequire 5.
        UnLockSub(elfHandBookId);
        GDM.PokedexData.Save();
    }

    ///<summary>收集满一图鉴道具</summary>
    public static void AddAllPiece(int ElfhandbookID, Action<bool> callBack)
    {
        if (IsActive(ElfhandbookID)) { return; }
        if (IsLock(ElfhandbookID)) { return; }
        ConfigElfhandbook data = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (data == null) { return; }

        // Charges ADD_ALL_PIECE_PRICE of item ADD_ALL_PIECE_PRICE_ID. Pieces are granted only
        // inside the callback, once the charge reports success.
        PlayerItemManager.MinusItem(ADD_ALL_PIECE_PRICE_ID, ADD_ALL_PIECE_PRICE, true, false, FlowReason.FillAllPiece, (isSuccess) =>
        {
            if (isSuccess)
            {
                if (!IsFull(ElfhandbookID))
                {
                    // AddPiece skips owned pieces: with PieceNum 6 and pieces 1 and 4 owned, only
                    // 2, 3, 5 and 6 are added, and the piece counter rises by four.
                    for (int i = 0; i < data.PieceNum; i++)
                    {
                        AddPiece(ElfhandbookID, (i + 1).ToString());
                    }
                }
                GDM.SaveGameData();
            }
            callBack?.Invoke(isSuccess);
        }, COMMERCIAL_BUY_SCENE.Poked_FillAll_Not_Enough);
    }

    ///<summary>解锁随机关联图鉴</summary>
    private static void UnLockSub(int ElfhandbookID)
    {
        ConfigElfhandbook[] configs = ConfigElfhandbook.datas;
        for (int i = 0, c = configs.Length; i < c; i++)
        {
            ConfigElfhandbook config = configs[i];
            // The ContainsKey check keeps an already unlocked card from losing its collected
            // pieces.
            if (config.CollectRequire == ElfhandbookID && !GDM.PokedexData.Unlocks.ContainsKey(config.ElfhandbookID))
            {
                GDM.PokedexData.Unlocks.Add(config.ElfhandbookID, new List<string>());
            }
        }
    }

    ///<summary>暂时用来检测数据存盘问题</summary>
    public static void CheckPokexData()
    {
        for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
        {
            ConfigElfhandbook config = ConfigElfhandbook.datas[i];
            // Gives an empty piece list to any card whose prerequisite is active but which is
            // still locked. A true IsLock means the key is absent, so Add cannot hit a duplicate.
            if (IsActive(config.CollectRequire) && IsLock(config.ElfhandbookID))
            {
                GDM.PokedexData.Unlocks.Add(config.ElfhandbookID, new List<string>());
            }
        }
    }

    ///<summary>检测图鉴是否被激活</summary>
    public static bool IsActive(int ElfhandbookID)
    {
        if (GDM.PokedexData.activeList.Contains(ElfhandbookID))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    ///<summary>图鉴是否全收集完了</summary>
    public static bool OwnAllPokex
    {
        get
        {
            // True only when every configured card is active; an empty config table gives true.
            for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
            {
                int elfId = ConfigElfhandbook.datas[i].ElfhandbookID;
                if (IsLock(elfId) || !IsActive(elfId))
                {
                    return false;
                }
            }
            return true;
        }
    }

    ///<summary>检查图鉴是否已经解锁，就是有没有收集物品</summary>
    public static bool IsLock(int ElfhandbookID)
    {
        // A card counts as unlocked if it is active or has any entry in Unlocks, even an empty
        // one.
        if (IsActive(ElfhandbookID))
        {
            return false;
        }

        if (GDM.PokedexData.Unlocks.ContainsKey(ElfhandbookID))
        {
            return false;
        }
        return true;
    }

    ///<summary>检查收集碎片是否满了</summary>
    public static bool IsFull(int ElfhandbookID)
    {
        // Unknown ids and cards with no piece list are never full. An active card has no entry in
        // Unlocks, so this returns false for it.
        ConfigElfhandbook configElfhandbook = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (configElfhandbook == null) { return false; }
        if (!GDM.PokedexData.Unlocks.ContainsKey(ElfhandbookID))
        {
            return false;
        }
        List<string> LPieceId = GDM.PokedexData.Unlocks[ElfhandbookID];
        if (LPieceId.Count >= configElfhandbook.PieceNum)
        {
            return true;
        }
        return false;
    }

    ///<summary>
    ///直接激活指定数量的未激活图鉴
    ///</summary>
    public static void AddElfhandbook(int count)
    {
        for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
        {
            // Activates, in table order, the first count cards that are neither active nor already
            // full, whether locked or not; a count of zero or less activates nothing.
            if (count > 0 && !IsActive(ConfigElfhandbook.datas[i].ElfhandbookID) && !IsFull(ConfigElfhandbook.datas[i].ElfhandbookID))
            {
                RealActiveElfhandBook(ConfigElfhandbook.datas[i].ElfhandbookID);
                count--;
            }
        }
    }

    /// <summary>
    /// 是否拥有这个碎片
    /// </summary>
    public static bool IsContainPiece(int ElfhandbookID, string index)
    {
        // An active card owns every piece even though its list was removed from Unlocks.
        if (IsActive(ElfhandbookID)) { return true; }
        if (!GDM.PokedexData.Unlocks.ContainsKey(ElfhandbookID))
        {
            return false;
        }
        List<string> LPieceId = GDM.PokedexData.Unlocks[ElfhandbookID];
        if (LPieceId == null) { return false; }
        return LPieceId.Contains(index);
    }

    ///<summary>碎片是否存在</summary>
    public static bool IsRightPiece(int ElfhandbookID, string index)
    {
        ConfigElfhandbook configElfhandbook = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (configElfhandbook == null) { return false; }
        // Piece ids are 1-based numeric strings, and int.Parse throws on non-numeric text. With
        // PieceNum 5, "5" becomes 4 and passes, while "0" and "6" become -1 and 5 and are
        // rejected.
        int temp = int.Parse(index);
        temp -= 1;

        if (temp >= 0 && temp < configElfhandbook.PieceNum)
        {
            return true;
        }
        return false;
    }

    ///<summary>使用神秘卡牌</summary>
    public static void UseMysteryCard(int count)
    {
        // 先找到有多少个heandBook
        int totalUnlockCnt = GDM.PokedexData.Unlocks.Keys.Count;
        if (totalUnlockCnt == 0) { return; }
        // The keys are copied into an array so one can be picked by a random index.
        int[] heandBookArry = new int[totalUnlockCnt];
        GDM.PokedexData.Unlocks.Keys.CopyTo(heandBookArry, 0);


        for (int i = 0; i < count; i++)
        {
            // Unity's integer Random.Range excludes the upper bound, so every unlocked card has
            // the same chance.
            int index = UnityEngine.Random.Range(0, totalUnlockCnt);
            int randHandbook = heandBookArry[index];
            ConfigElfhandbook data = ConfigElfhandbook.GetByKey(randHandbook);
            // The Utils.Random result from PiecePro, plus one, becomes the 1-based piece id.
            int pieceID = Utils.Random(data.PiecePro) + 1;
            // A duplicate piece becomes an item instead. The piece item's ItemValue names the
            // reward item and its ItemDistance is the amount, and each grant's callback opens the
            // game result page.
            if (IsContainPiece(data.ElfhandbookID, pieceID.ToString()))
            {
                ConfigItem itemConfig = ConfigItem.GetByKey(data.PieceID);
                ConfigItem realConfig = ConfigItem.GetByKey((itemConfig.ItemValue));
                PlayerItemManager.AddItem(realConfig.ItemId, itemConfig.ItemDistance, FlowReason.UseMysteryCard, () =>
                {
                    UIMgr.Get<NewGameResultUI>(UIPage.GameResult).Open(true);
                });
            }
            else
            {
                AddPiece(randHandbook, pieceID.ToString());
            }
        }
    }

    /// <summary>
    /// 添加碎片
    /// </summary>
    public static void AddPiece(int ElfhandbookID, string index)
    {
        // Out-of-range and already owned pieces are ignored, so each piece is added at most once
        // and active cards get nothing.
        if (!IsRightPiece(ElfhandbookID, index)) { return; }
        if (IsContainPiece(ElfhandbookID, index)) { return; }
        List<string> LPieceId = GDM.PokedexData.Unlocks[ElfhandbookID];
        LPieceId.Add(index);

        // Count is a running total of new pieces across all cards, and every new piece is saved at
        // once.
        GDM.PokedexData.Count.Value++;

        // 加碎片时打点
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.DebriscID, index);


        GDM.SavePokedexData();
    }

    public static List<string> GetAllPiece(int ElfhandbookID)
    {
        List<string> LPieceId = GDM.PokedexData.Unlocks[ElfhandbookID];
        return LPieceId;
    }

    ///<summary>统计收集了多少书页数量</summary>
    public static int CountPiece(int ElfhandbookID)
    {
        // Locked cards give 0 and active cards give PieceNum, because active cards keep no piece
        // list; otherwise this is the owned list's size.
        if (IsLock(ElfhandbookID)) { return 0; }
        ConfigElfhandbook config = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (IsActive(ElfhandbookID))
        {
            return config.PieceNum;
        }
        List<string> LPieceId = GDM.PokedexData.Unlocks[ElfhandbookID];
        return LPieceId.Count;
    }

    ///<summary>计算相应的收集属性</summary>
    private static int countValue(int type)
    {
        int sum = 0;
        for (int i = 0, c = GDM.PokedexData.activeList.Count; i < c; i++)
        {
            int elfId = GDM.PokedexData.activeList[i];
            ConfigElfhandbook eData = ConfigElfhandbook.GetByKey(elfId);
            // Only the first RewardType and RewardNum entries are read. Types 1 to 4 feed Attack,
            // Live, Gold and Point.
            if (type == eData.RewardType[0])
            {
                sum += eData.RewardNum[0];
            }
        }
        return sum;
    }

    ///<summary>统计收集存储所带来的攻击力加成</summary>
    public static int Attack()
    {
        return countValue(1);
    }

    ///<summary>统计收集存储所带来的生命加成</summary>
    public static int Live()
    {
        return countValue(2);
    }

    ///<summary>统计收集存储所带来的金币加成</summary>
    public static float Gold()
    {
        // Gold and Point treat the sum as hundredths: active gold cards with RewardNum 5 and 10
        // sum to 15, which is returned as 0.15.
        int value = countValue(3);
        return value * 0.01f;
    }

    ///<summary>统集收集存储所带来的积分</summary>
    public static float Point()
    {
        int value = countValue(4);
        return value * 0.01f;
    }

}

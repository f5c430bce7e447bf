/*
 * The result of the round that just ended, as the result screen shows it: taken from the round
 * counters once (UpdateGameResultData), when the round ends; the coins and diamonds collected
 * go into the bag at that moment.
 */
using UnityEngine;

public class GameResultDataManager
{
    public static GameResultDataManager s_Instance = new GameResultDataManager();

    public int Score;
    public int Distance;
    public int GoldNum;
    public int DiamondNum;
    public int KillBossNum;
    public float PlayTime;

    public void UpdateGameResultData()
    {
        Score = Utils.GetFinalValue(new VarInt((int)GameRoundInfo.Score.Value), Utils.GetScoreAddPercent());
        Distance = (int)GameRoundInfo.mRunDistance.Value;
        GoldNum = GameRoundInfo.RealGoldNum.Value;
        DiamondNum = GameRoundInfo.DiamondNum.Value;
        KillBossNum = GameRoundInfo.KillBoss.Value;
        PlayTime = GameRoundInfo.mPlayTime.Value;

        AddToBag(PLAYER_ITEM_TYPE.BEAN, GoldNum);
        AddToBag(PLAYER_ITEM_TYPE.DIAMOND, DiamondNum);
    }

    private static void AddToBag(PLAYER_ITEM_TYPE eType, int iCount)
    {
        if (iCount <= 0 || ConfigItem.datas == null)
        {
            return;
        }
        for (int i = 0; i < ConfigItem.datas.Length; i++)
        {
            if (ConfigItem.datas[i] != null && ConfigItem.datas[i].ItemType == (int)eType)
            {
                PlayerItemManager.AddItem(ConfigItem.datas[i].ItemId, iCount, FlowReason.GameResult);
                return;
            }
        }
    }
}

/*
 * The result of the round that just ended, as the result screen shows it: taken from the round
 * counters once (UpdateGameResultData), when the round ends; the coins and diamonds collected
 * go into the bag at that moment, the quests hear of the round, the best score is kept, the game
 * is saved and the score goes to the rank and the friends' reward.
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

        // The round's quest progress: every death but the last was revived.
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Single_Run_Distance, Distance);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Run_Distance, Distance);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Single_Get_Bean, GoldNum);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Get_Bean, GoldNum);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Single_Get_Score, Score);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Get_Score, Score);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Run_Time, PlayTime);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Revive, Mathf.Max(GameRoundInfo.OneRoundDeathCount.Value - 1, 0));

        if (Score > GDM.GameData.nServiceBestScore)
        {
            GDM.GameData.nServiceBestScore = Score;
        }
        GDM.SaveGameData();
        GDM.SaveDailyQuestData();
        GDM.SaveWeeklyQuestData();
        RankNetwork.s_Instance.UploadRankScore(Score, null, Distance, (int)PlayTime, GoldNum, GameRoundInfo.CollectPropNum.Value);
        FriendSysNetwork.Instance.UploadFriendReward(Distance);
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

// Mail, gift codes, friends, ranks, quests and the account centre as a person uses them, against
// the server stand-in on loopback; the error paths the game handles for each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameHost;

/// <summary>
/// xUnit builds a new instance for each test and calls Dispose after it. The two field initializers
/// therefore read the currencies before each test, and Dispose writes them back and saves them.
/// </summary>
public class SocialTests : IClassFixture<StartedGame>, IDisposable
{
    const string UI = "UIRoot/UIMgr/";
    readonly StartedGame m_Game;
    readonly int m_Diamonds = GDM.GameData.DiamondNum;
    readonly int m_Beans = GDM.GameData.BeanNum;

    public SocialTests(StartedGame game) { m_Game = game; }

    // The game is shared with the other classes: each test leaves the currencies as it found them.
    public void Dispose()
    {
        GDM.GameData.DiamondNum = m_Diamonds;
        GDM.GameData.BeanNum = m_Beans;
        GDM.SaveGameData();
    }

    /// <summary>
    /// Looks up a path under UIRoot/UIMgr/.
    /// </summary>
    static GameObject Find(string path)
    {
        return PlayerHost.Find(UI + path);
    }

    static void Type(string path, string text)
    {
        // Sets the input's text and submits it. The 30 frames that follow leave time for any
        // request the submit starts.
        UIInput input = Find(path).GetComponent<UIInput>();
        input.value = text;
        input.Submit();
        PlayerHost.RunFrames(30);
    }

    // The texts of one label in each active row of a grid.
    static List<string> RowLabels(string grid, string label)
    {
        List<string> texts = new List<string>();
        foreach (Transform row in Find(grid).transform)
        {
            Transform child = row.Find(label);
            // Inactive rows, and rows without the named child, are skipped. The result follows the
            // grid's child order, and an empty grid gives an empty list.
            if (row.gameObject.activeSelf && child != null) texts.Add(child.GetComponent<UILabel>().text);
        }
        return texts;
    }

    static void CloseDialog()
    {
        // Presses OK on the front DialogPage and runs five frames.
        Click(UI + "DialogPage*/OkBtn", 5);
    }

    static List<string> FriendIds()
    {
        // Asks the server for the friend list with no callback, waits 30 frames and returns the
        // uids it holds.
        FriendSysNetwork.Instance.RequestFriendList(null);
        PlayerHost.RunFrames(30);
        return FriendDataManager.Instance.FriendDataList.ConvertAll(f => f.uid);
    }

    [Fact]
    public void TheWelcomeMailGivesItsPrizeOnceTheNoticeReadsAndTheEmptyBoxSaysSo()
    {
        Click(UI + "MainPage*/Buttons/EmailBtn", 30);
        // The first row of the mailbox is the welcome mail.
        Assert.Equal("欢迎新玩家", Label(UI + "EmailUI*/ScrollView/Grid/EmailItem*/Title"));
        // A mail that is not of type 2 is kept so it can be claimed a second time below.
        int mailId = EmailDataMgr.s_Instance.EmailDataList.Find(m => m.mail_type != 2).id;
        int diamonds = GDM.GameData.DiamondNum, beans = GDM.GameData.BeanNum;

        Click(UI + "EmailUI*/ScrollView/Grid/EmailItem*/GetBtn", 30);
        // The reward dialog lists diamonds and then beans, and the counts rise by 20 and 1000.
        Assert.Equal(new List<string> { "钻石", "赛尔豆" }, RowLabels("GainItemDialog*/Grid", "Name"));
        Assert.Equal(diamonds + 20, GDM.GameData.DiamondNum);
        Assert.Equal(beans + 1000, GDM.GameData.BeanNum);
        Click(UI + "GainItemDialog*/CloseBtn", 5);

        // A mail already taken gives nothing a second time.
        bool answered = false;
        // A second claim by id never calls the callback and gives nothing. The server log shows
        // the request with its parameters answered with error 500.
        EmailNetwork.s_Instance.ReceiveOneEmail(mailId, () => answered = true);
        PlayerHost.RunFrames(30);
        Assert.False(answered);
        Assert.Equal(diamonds + 20, GDM.GameData.DiamondNum);
        Assert.Contains("mail_id=" + mailId + ", payType=1, plat_id=2, uid=" + UserInfoManager.s_Instance.UserUID + ", version=1.0.0} -> {\"error_code\":500", m_Game.ServerLog.ToString());

        // CheckBtn opens the notice and shows its text.
        Click(UI + "EmailUI*/ScrollView/Grid/EmailItem*/CheckBtn", 30);
        Assert.Equal("每周一零点结算赛季排名，按名次发放奖励。", Label(UI + "EmailUI*/ScrollView/Grid/EmailItem*/NoticeContent"));
        Click(UI + "EmailUI*/CloseBtn", 5);

        // Reopened, the box is empty: the mail has been claimed and the notice read.
        Click(UI + "MainPage*/Buttons/EmailBtn", 30);
        Assert.Equal("暂无邮件", Label(UI + "EmailUI*/Tips"));
        Click(UI + "EmailUI*/CloseBtn", 5);
    }

    [Fact]
    public void AGiftCodeGivesItsProductOnceAnUnknownOneFailsAndAnEmptyBoxSendsNothing()
    {
        Click(UI + "MainPage*/Buttons/SettingBtn", 5);
        int diamonds = GDM.GameData.DiamondNum;

        // An empty input brings an error dialog, and no code is sent.
        Click(UI + "Setting*/CDKey/CDKeyBtn", 5);
        Assert.Equal("输入不能为空！", Label(UI + "DialogPage*/Content"));
        CloseDialog();

        // An unknown code fails and the diamond count is unchanged.
        Type("Setting*/CDKey/Input", "NOPE");
        Click(UI + "Setting*/CDKey/CDKeyBtn", 5);
        Assert.Equal("兑换失败", Label(UI + "DialogPage*/Content"));
        Assert.Equal(diamonds, GDM.GameData.DiamondNum);
        CloseDialog();

        Type("Setting*/CDKey/Input", "GIFT60");
        Click(UI + "Setting*/CDKey/CDKeyBtn", 5);
        // The product's 60 diamonds, with the recharge rebate the server's config adds to them.
        int shown = int.Parse(RowLabels("GainItemDialog*/Grid", "Number")[0]);
        // The shown number is at least 60, and the diamonds rise by exactly what is shown.
        Assert.True(shown >= 60);
        Assert.Equal(diamonds + shown, GDM.GameData.DiamondNum);
        Click(UI + "GainItemDialog*/CloseBtn", 5);

        // The same code used again fails and the diamonds stay where they were.
        Type("Setting*/CDKey/Input", "GIFT60");
        Click(UI + "Setting*/CDKey/CDKeyBtn", 5);
        Assert.Equal("兑换失败", Label(UI + "DialogPage*/Content"));
        Assert.Equal(diamonds + shown, GDM.GameData.DiamondNum);
        CloseDialog();
        Click(UI + "Setting*/CloseBtn", 5);
    }

    [Fact]
    public void FriendsAreFoundByUidInvitedAcceptedRankedTheirGoldTakenAndDeleted()
    {
        Click(UI + "MainPage*/Buttons/FriendBtn", 30);
        Click(UI + "Friend*/SearchBtn", 5);
        // The stranger list offers bot2, and a search by its uid shows its result row.
        Assert.Contains("bot2", RowLabels("Friend*/SearchDialog/StrangerGrid", "Id"));
        Type("Friend*/SearchDialog/Input", "bot2");
        Assert.Equal("豆豆", Label(UI + "Friend*/SearchDialog/ResultRoot/ResultItem/Name"));
        Click(UI + "Friend*/SearchDialog/ResultRoot/AddBtn", 30);
        // The invitation request appears in the server log with friendId and type 1.
        Assert.Contains("friendId=bot2, payType=1, plat_id=2, type=1", m_Game.ServerLog.ToString());

        // An invitation from another account is already waiting, and accepting it adds that
        // friend.
        Click(UI + "Friend*/InvitedBtn", 5);
        Assert.Equal("小跑", Label(UI + "Friend*/InvitedDialog/Grid/InvitedItem*/Name"));
        Click(UI + "Friend*/InvitedDialog/Grid/InvitedItem*/AcceptBtn", 60);
        Click(UI + "Friend*/InvitedDialog/CloseBtn", 5);
        Click(UI + "Friend*/CloseBtn", 5);
        // The window is reopened to reload the list: two friends in this order, and the count
        // label shows 2.
        Click(UI + "MainPage*/Buttons/FriendBtn", 30);
        Assert.Equal(new List<string> { "小跑", "豆豆" }, RowLabels("Friend*/FriendList/Grid", "Name"));
        Assert.Equal("2", Label(UI + "Friend*/FriendCount"));
        Click(UI + "Friend*/GetRewardBtn/Btn", 5);
        // The first friend's reward is the scan book: it shows and activates the album's first card.
        Assert.Equal("米咔", RowLabels("GainItemDialog*/Grid", "Name")[0]);
        // The reward also activates the album's first card.
        Assert.True(PokedexMgr.IsActive(1));
        Click(UI + "GainItemDialog*/CloseBtn", 5);

        // The first row's friend left 30 beans with a run of 1500 points.
        int beans = GDM.GameData.BeanNum;
        // The 30 beans are added and written to GameData.xml straight away.
        Click(UI + "Friend*/FriendList/Grid/FriendItem*/GetGoldBtn", 60);
        Assert.Equal(beans + 30, GDM.GameData.BeanNum);
        Assert.Contains("<BeanNum>" + (beans + 30) + "</BeanNum>", System.IO.File.ReadAllText(System.IO.Path.Combine(m_Game.Persistent, "GameData.xml")));
        Click(UI + "Friend*/CloseBtn", 5);

        Click(UI + "MainPage*/Buttons/RankBtn", 40);
        // The friend rank tab lists both new friends.
        Click(UI + "RankUI*/Tabs/FriendTgl", 40);
        List<string> ranked = RowLabels("RankUI*/FriendRank/Scroll/Grid", "Name");
        Assert.Contains("小跑", ranked);
        Assert.Contains("豆豆", ranked);
        Click(UI + "RankUI*/CloseBtn", 5);

        Click(UI + "MainPage*/Buttons/FriendBtn", 30);
        // Deleting the first row leaves the other friend. Deleting that one too empties the list,
        // and the server's own empty list shows both deletions reached it.
        Click(UI + "Friend*/FriendList/Grid/FriendItem*/DeleteBtn", 60);
        Assert.Equal(new List<string> { "豆豆" }, RowLabels("Friend*/FriendList/Grid", "Name"));
        Click(UI + "Friend*/FriendList/Grid/FriendItem*/DeleteBtn", 60);
        Click(UI + "Friend*/CloseBtn", 5);
        Assert.Empty(FriendIds());
    }

    [Fact]
    public void SearchingAnUnknownUidOrPastAFullListSaysWhy()
    {
        Click(UI + "MainPage*/Buttons/FriendBtn", 30);
        Click(UI + "Friend*/SearchBtn", 5);
        Type("Friend*/SearchDialog/Input", "nobody");
        // An unknown uid shows the not-found tip.
        Assert.Equal("好友不存在", Label(UI + "Friend*/SearchDialog/Tips"));

        // The stand-in's own accounts take an invitation at once; five friends fill the list.
        for (int i = 6; FriendIds().Count < 5; i--)
        {
            // Invites bot6, then bot5 and so on, reloading the list each pass, until the server
            // holds 5 friends. Starting from none, that is bot6 down to bot2.
            FriendSysNetwork.Instance.Invite("bot" + i, null);
            PlayerHost.RunFrames(30);
        }
        // With the list full, a search for bot1 shows the full-list tip instead of a result.
        Type("Friend*/SearchDialog/Input", "bot1");
        Assert.Equal("好友到达上限", Label(UI + "Friend*/SearchDialog/Tips"));
        Click(UI + "Friend*/CloseBtn", 5);

        // Deletes every friend so the other tests start with an empty list.
        foreach (string uid in FriendIds())
        {
            FriendSysNetwork.Instance.DeleteFriend(uid, null);
            PlayerHost.RunFrames(30);
        }
        Assert.Empty(FriendIds());
    }

    [Fact]
    public void RanksShowMyScoreTheLeagueLastSeasonAndTheRulesAndTheDeliveryFormUploads()
    {
        // What a run's end sends.
        RankNetwork.s_Instance.UploadRankScore(60000, null, 6000, 120, 300);
        PlayerHost.RunFrames(30);

        Click(UI + "MainPage*/Buttons/RankBtn", 60);
        // The player's own nickname appears in the race rank at place 1, together with the
        // end-time text.
        Assert.Contains(UserInfoManager.s_Instance.NickName, RowLabels("RankUI*/RaceRank/Scroll/Grid", "Name"));
        Assert.Equal("我的排名：1", Label(UI + "RankUI*/RaceRank/MyRank"));
        Assert.StartsWith("距离比赛结束还剩", Label(UI + "RankUI*/RaceRank/RewardLeftTime"));

        // The normal tab shows place 1, the uploaded 60000 and the top tier.
        Click(UI + "RankUI*/Tabs/NormalTgl", 40);
        Assert.Equal("我的排名：1", Label(UI + "RankUI*/NormalRank/CurrentSeason/MyRank"));
        Assert.Equal("60000", Label(UI + "RankUI*/NormalRank/CurrentSeason/MyScore"));
        Assert.Equal("大师组", Label(UI + "RankUI*/NormalRank/CurrentSeason/Section/Name"));
        // Last season's tier follows last season's score, not this one's.
        Assert.Equal("新手组", RankDataMgr.s_Instance.GetMyRankConfig(new RankData { score = 500 }).ListName);

        Click(UI + "RankUI*/NormalRank/CurrentSeason/LastSeasonBtn", 5);
        // The player was not ranked last season, so there is no section element.
        Assert.Equal("我的名次：未上榜", Label(UI + "ScoreRankLastSeasonUI*/MyRank"));
        Assert.Null(Find("ScoreRankLastSeasonUI*/MySection"));
        Click(UI + "ScoreRankLastSeasonUI*/CloseBtn", 5);
        Click(UI + "RankUI*/NormalRank/CurrentSeason/RuleBtn", 5);
        // The rule window lists the three tiers from low to high.
        Assert.Equal(new List<string> { "新手组", "精英组", "大师组" }, RowLabels("ScoreRankRuleUI*/Scroll/Grid", "Name"));
        Click(UI + "ScoreRankRuleUI*/CloseBtn", 5);

        // The nickname is read before the form because the form's name field is sent to the server
        // as nickname.
        string nickname = UserInfoManager.s_Instance.NickName;
        Click(UI + "RankUI*/Tabs/RaceTgl", 40);
        Click(UI + "RankUI*/RaceRank/RewardLeftTime/GetBtn", 5);
        Type("UploadUserInfo*/Name", "张三");
        Type("UploadUserInfo*/Phone", "13800000000");
        Type("UploadUserInfo*/Address", "北京市海淀区1号");
        // Uploading brings a success dialog. The server log shows the form fields as the profile
        // parameters, and the phone is kept in GameData.
        Click(UI + "UploadUserInfo*/UploadBtn", 30);
        Assert.Equal("用户数据上传成功！", Label(UI + "DialogPage*/Content"));
        Assert.Contains("user/profile {address=北京市海淀区1号, channel_id=0, nickname=张三, payType=1, phone=13800000000", m_Game.ServerLog.ToString());
        Assert.Equal("13800000000", GDM.GameData.m_strMailPhone);
        CloseDialog();
        Click(UI + "RankUI*/Tabs/NormalTgl", 40);
        // After a reload, the rank data still carries the game nickname rather than the form's
        // name.
        Assert.Equal(nickname, RankDataMgr.s_Instance.MyRankData.nickname);
        Click(UI + "RankUI*/CloseBtn", 5);
    }

    [Fact]
    public void TheQuestWindowListsTheDayRowsFollowsProgressClaimsOnceAndRerollsForDiamonds()
    {
        Click(UI + "MainPage*/Buttons/TaskBtn", 5);
        // The daily tab has one row for each daily quest.
        Assert.Equal(DailyQuestData.DAILY_TOTAL_QUEST_NUM, RowLabels("ActivityUI*/Daily/Grid", "Title").Count);

        // What a run's end reports: the distance quests rise, and 10000 m finishes the single-run one.
        DailyQuestItemSaveData total = GDM.DailyQuestSaveData.m_curQuestList.Find(q => q.questType == (int)DAILY_QUEST_TYPE.Addive_Run_Distance);
        int before = total.currentValue;
        // An additive quest adds the reported amount to its progress.
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Run_Distance, 300);
        Assert.Equal(before + 300, total.currentValue);
        // 10000 finishes the single-run distance quest. One frame lets the window refresh.
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Single_Run_Distance, 10000);
        PlayerHost.RunFrames(1);

        DailyQuestItemSaveData single = GDM.DailyQuestSaveData.m_curQuestList.Find(q => q.questType == (int)DAILY_QUEST_TYPE.Single_Run_Distance);
        // The reward item and amount come from the config entry for this quest's id.
        ConfigTask task = DailyQuestData.Instance.GetConfigTaskById(single.questId);
        int owned = PlayerItemManager.getItemNumById(task.TaskRewardId);
        // The test expects the claimable row found here to be the single-run quest's.
        Click(UI + "ActivityUI*/Daily/Grid/DailyQuestItem*/GetPrizeBtn", 5);
        Assert.True(single.hasGotPrize);
        Assert.Equal(task.TaskRewardNum.ToString(), RowLabels("GainItemDialog*/Grid", "Number")[0]);
        Assert.Equal(owned + task.TaskRewardNum, PlayerItemManager.getItemNumById(task.TaskRewardId));
        // Claiming the same quest again returns false.
        Assert.False(DailyQuestData.Instance.GetQuestPrize(single.questId));
        Click(UI + "GainItemDialog*/CloseBtn", 5);
        // A score dialog can follow a claim, so it is closed when it is there.
        if (Find("ScoreDialog*/CloseBtn") != null) Click(UI + "ScoreDialog*/CloseBtn", 5);

        // Exactly the refresh price in its currency is added, so the reroll can be paid. The
        // diamonds then drop by that price and the remaining count by one.
        PlayerItemManager.AddItem(DailyQuestData.DAILY_REFRESH_PRICE_TYPE_ID, DailyQuestData.DAILY_REFRESH_PRICE, FlowReason.GameResult);
        int diamonds = GDM.GameData.DiamondNum;
        string left = Label(UI + "ActivityUI*/Daily/RefreshBtn/Num");
        Click(UI + "ActivityUI*/Daily/RefreshBtn", 5);
        Assert.Equal(diamonds - DailyQuestData.DAILY_REFRESH_PRICE, GDM.GameData.DiamondNum);
        Assert.Equal((int.Parse(left) - 1).ToString(), Label(UI + "ActivityUI*/Daily/RefreshBtn/Num"));

        // The week's six quests, one of each weekly kind in the data; a run's distance moves its row.
        Click(UI + "ActivityUI*/Tabs/WeeklyBtn", 5);
        // Blank rows are not counted; the titles and the prize numbers must each fill exactly the
        // week's quest count.
        Assert.Equal(WeeklyQuestData.WEEKLY_TOTAL_QUEST_NUM, RowLabels("ActivityUI*/Weekly/Grid", "Title").FindAll(t => t.Length > 0).Count);
        Assert.Equal(WeeklyQuestData.WEEKLY_TOTAL_QUEST_NUM, RowLabels("ActivityUI*/Weekly/Grid", "PrizeNum").FindAll(t => t.Length > 0).Count);
        WeeklyQuestItemSaveData week = GDM.WeeklyQuestSaveData.m_curQuestList.Find(q => q.questType == (int)DAILY_QUEST_TYPE.Addive_Run_Distance);
        before = week.currentValue;
        // The same distance report moves the weekly row too.
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Run_Distance, 300);
        Assert.Equal(before + 300, week.currentValue);
        // No elf-upgrade goal asks for more upgrades than the elves' levels allow.
        int upgrades = ConfigElfInitData.datas.Sum(elf => elf.LevelLimit - 1);
        Assert.All(ConfigTask.datas.Where(t => t.ConditionType == (int)DAILY_QUEST_TYPE.Addive_Level_Up_Elf), t => Assert.InRange(int.Parse(t.ConditionValue), 1, upgrades));

        // A quest finished and left unclaimed stays through each reroll and the new ones take the
        // other kinds: a second row of its kind would never move.
        WeeklyQuestItemSaveData keptWeek = GDM.WeeklyQuestSaveData.m_curQuestList.Find(q => q.currentProgress < 1f);
        DailyQuestData.Instance.FinishQuest((DAILY_QUEST_TYPE)keptWeek.questType, 1000000);
        DailyQuestItemSaveData keptDay = GDM.DailyQuestSaveData.m_curQuestList.Find(q => q.currentProgress < 1f);
        DailyQuestData.Instance.FinishQuest((DAILY_QUEST_TYPE)keptDay.questType, 1000000);
        // 100 diamonds pay for the rerolls.
        PlayerItemManager.AddItem(12001, 100, FlowReason.GameResult);
        // Rerolls from the current count up to the limit. After each one, the kept quest is still
        // in the list and every quest type is different.
        for (int i = GDM.WeeklyQuestSaveData.m_uiCurrentRefreshNum; i < WeeklyQuestData.WEEKLY_REFRESH_QUEST_NUM; i++)
        {
            Click(UI + "ActivityUI*/Weekly/RefreshBtn", 5);
            Assert.Contains(keptWeek, GDM.WeeklyQuestSaveData.m_curQuestList);
            Assert.Equal(WeeklyQuestData.WEEKLY_TOTAL_QUEST_NUM, GDM.WeeklyQuestSaveData.m_curQuestList.Select(q => q.questType).Distinct().Count());
        }
        Click(UI + "ActivityUI*/Tabs/DailyBtn", 5);
        for (int i = GDM.DailyQuestSaveData.m_uiCurrentRefreshNum; i < DailyQuestData.DAILY_REFRESH_QUEST_NUM; i++)
        {
            Click(UI + "ActivityUI*/Daily/RefreshBtn", 5);
            Assert.Contains(keptDay, GDM.DailyQuestSaveData.m_curQuestList);
            Assert.Equal(DailyQuestData.DAILY_TOTAL_QUEST_NUM, GDM.DailyQuestSaveData.m_curQuestList.Select(q => q.questType).Distinct().Count());
        }
        Click(UI + "ActivityUI*/CloseBtn", 5);
    }

    // Row i shows the quest at place i of the sorted list: the claimed mark on the claimed ones alone.
    static void RowsShowTheirOwnClaims(string grid, List<bool> claimed)
    {
        // Row i is compared with flag i, so the rows must follow the list order.
        for (int i = 0; i < claimed.Count; i++)
            Assert.Equal(claimed[i], Find(grid).transform.GetChild(i).Find("HasGotPrize").gameObject.activeSelf);
    }

    [Fact]
    public void AfterAClaimEveryQuestRowShowsItsOwnQuest()
    {
        // A run's beans finish the day's bean quest, and its knocked obstacles the week's.
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Single_Get_Bean, 4000);
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Kick_Obstacle, 200);
        Click(UI + "MainPage*/Buttons/TaskBtn", 5);
        Click(UI + "ActivityUI*/Daily/Grid/DailyQuestItem*/GetPrizeBtn", 5);
        RowsShowTheirOwnClaims("ActivityUI*/Daily/Grid", GDM.DailyQuestSaveData.m_curQuestList.ConvertAll(q => q.hasGotPrize));
        Click(UI + "GainItemDialog*/CloseBtn", 5);
        if (Find("ScoreDialog*/CloseBtn") != null) Click(UI + "ScoreDialog*/CloseBtn", 5);

        Click(UI + "ActivityUI*/Tabs/WeeklyBtn", 5);
        Click(UI + "ActivityUI*/Weekly/Grid/WeeklyQuestItem*/GetPrizeBtn", 5);
        RowsShowTheirOwnClaims("ActivityUI*/Weekly/Grid", GDM.WeeklyQuestSaveData.m_curQuestList.ConvertAll(q => q.hasGotPrize));
        Click(UI + "GainItemDialog*/CloseBtn", 5);
        Click(UI + "ActivityUI*/CloseBtn", 5);
    }

    [Fact]
    public void BindingAPhoneInTheAccountCentreIsShownAsBound()
    {
        Click(UI + "MainPage*/Buttons/SettingBtn", 5);
        Click(UI + "Setting*/UserCenterBtn", 5);
        // Before binding, the tip says no phone is bound.
        Assert.Equal("温馨提示：尚未绑定手机", Label(UI + "UserCenter*/Tips"));
        Click(UI + "UserCenter*/Phone/BindBtn", 5);
        Assert.Equal("绑定手机", Label(UI + "WelfareDialog*/Title"));
        // The number and the code are typed and then confirmed, which brings a success dialog. The
        // account centre then shows the bound number and the Already mark.
        Type("WelfareDialog*/BindPhone/Phone", "13900000000");
        Type("WelfareDialog*/BindPhone/Code", "1234");
        Click(UI + "WelfareDialog*/BindPhone/SureBtn", 5);
        Assert.Equal("绑定手机成功！", Label(UI + "DialogPage*/Content"));
        Assert.Equal("当前绑定手机：13900000000", Label(UI + "UserCenter*/Tips"));
        Assert.NotNull(Find("UserCenter*/Phone/Already"));
        // The windows are closed in reverse order of opening.
        CloseDialog();
        Click(UI + "WelfareDialog*/CloseBtn", 5);
        Click(UI + "UserCenter*/CloseBtn", 5);
        Click(UI + "Setting*/CloseBtn", 5);
    }
}

// A run as a person plays it: from the main page's start button through the world the start
// made, swipes, coins, hits, the revive offers and the result, against the server stand-in.
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using Xunit;
using static GameHost;

/// <summary>
/// One StartedGame is shared by every test in the class, with the same player data. Each test
/// therefore ends back on the main page, as the last steps of each test show.
/// </summary>
public class RunTests : IClassFixture<StartedGame>
{
    const string UI = "UIRoot/UIMgr/";
    readonly StartedGame m_Game;

    public RunTests(StartedGame game) { m_Game = game; }

    /// <summary>
    /// Holds the pointer down for five frames, moving it from the screen centre by dx,dy each
    /// frame. With dx -60 the pointer sits at offsets 0, -60, -120, -180 and -240. It then releases
    /// at the centre and runs one more frame.
    /// </summary>
    static void Swipe(float dx, float dy)
    {
        Vector2 from = new Vector2(Screen.width / 2f, Screen.height / 2f);
        for (int i = 0; i <= 4; i++)
        {
            PlayerHost.SetPointer(true, from + new Vector2(dx, dy) * i);
            PlayerHost.RunFrames(1);
        }
        PlayerHost.SetPointer(false, from);
        PlayerHost.RunFrames(1);
    }

    /// <summary>
    /// The runner's z falls as it runs, which is why the tests below wait for values such as z &lt;
    /// -45.
    /// </summary>
    static float RunnerZ { get { return PlayerController.Instance.transform.position.z; } }

    static bool ReviveOffered { get { return PlayerHost.Find(UI + "MoneyReviveUI*/ReviveBtn") != null; } }

    static bool ResultShown { get { return PlayerHost.Find(UI + "NewGameResultUI*/HomeBtn") != null; } }

    [Fact]
    public void ARunFromTheStartButtonEndsInTheResultWithTheCoinsAndQuestsSavedAndTheScoreUploaded()
    {
        // The bean count and the weekly bean quest's progress are read before the run, so the
        // run's 5 coins can be checked against both.
        int iBeans = GDM.GameData.BeanNum;
        int iWeekBeans = GDM.WeeklyQuestSaveData.m_curQuestList.Find(q => q.questType == (int)DAILY_QUEST_TYPE.Addive_Get_Bean).currentValue;
        StartRun();
        // Starting a run brings the in-game UI to the front.
        Assert.Equal("BaseGamingUI(Clone)", UIMgr.m_kFrontUI.name);
        Swipe(-60, 0);
        Assert.Equal(eTrack_X_State.Left, PlayerController.Instance.mTrack_X_State);
        // The runner collects coins in the left lane until it has five, then swipes back to the
        // middle lane and runs until a hit brings up the revive offer.
        RunUntil(() => GameRoundInfo.GoldNum.Value == 5, 90);
        Swipe(60, 0);
        RunUntil(() => ReviveOffered, 200);
        // The first revive of a run costs one diamond.
        Assert.Equal("1", Label(UI + "MoneyReviveUI*/NeedGem"));
        // The score is read from the in-game UI before giving up, so it can be compared with the
        // result window.
        int iScore = int.Parse(Label(UI + "BaseGamingUI*/GamePlayPage/Score"));
        Click(UI + "MoneyReviveUI*/GiveUpBtn", 1);

        // The result shows this score and the 5 coins. The same 5 have been added in memory and
        // written to both save files, which are read back here with XmlSerializer.
        Assert.Equal(iScore.ToString(), Label(UI + "NewGameResultUI*/Score"));
        Assert.Equal("5", Label(UI + "NewGameResultUI*/Gold"));
        Assert.Equal(iBeans + 5, GDM.GameData.BeanNum);
        using (FileStream saved = File.OpenRead(Path.Combine(m_Game.Persistent, "GameData.xml")))
            Assert.Equal(iBeans + 5, ((GameData)new XmlSerializer(typeof(GameData)).Deserialize(saved)).BeanNum);
        using (FileStream saved = File.OpenRead(Path.Combine(m_Game.Persistent, "WeeklyQuestSaveData.xml")))
            Assert.Equal(iWeekBeans + 5, ((WeeklyQuestSaveData)new XmlSerializer(typeof(WeeklyQuestSaveData)).Deserialize(saved)).m_curQuestList.Find(q => q.questType == (int)DAILY_QUEST_TYPE.Addive_Get_Bean).currentValue);
        // The score upload is asynchronous, so the game runs until the server log shows it before
        // the score parameter is checked.
        RunUntil(() => m_Game.ServerLog.ToString().Contains("user/updateEndlessScore"), 60);
        Assert.Contains("endlessScore=" + iScore + ",", m_Game.ServerLog.ToString());
        Assert.True(GDM.GameData.nServiceBestScore >= iScore);
        Click(UI + "NewGameResultUI*/HomeBtn", 1);
        Assert.Equal((iBeans + 5).ToString(), Label(UI + "MainPage*/TopBar/Bean"));
    }

    [Fact]
    public void SwipesJumpAndSlideUnderALowerBodyAndTheScoreStopsWhilePaused()
    {
        StartRun();
        Swipe(0, 60);
        // An upward swipe lifts the runner's vertical offset above 1.
        Assert.True(PlayerController.Instance.mOffsetY > 1);
        // The runner lands before sliding, so the slide starts from the ground.
        RunUntil(() => PlayerController.Instance.IsOnGround, 60);
        float dHeight = PlayerController.Instance.GetComponent<BoxCollider>().size.y;
        Swipe(0, -60);
        Assert.True(PlayerController.Instance.IsSliding);
        // While sliding, the box collider's height is half its standing height, compared to three
        // decimal places.
        Assert.Equal(dHeight / 2, PlayerController.Instance.GetComponent<BoxCollider>().size.y, 3);

        // While paused, 60 frames change neither the score nor the runner's z. After resuming, 5
        // frames are enough for the score to grow.
        PlayerHost.Pause(true);
        float dScore = GameRoundInfo.Score.Value, dZ = RunnerZ;
        PlayerHost.RunFrames(60);
        Assert.Equal(dScore, GameRoundInfo.Score.Value);
        Assert.Equal(dZ, RunnerZ);
        PlayerHost.Pause(false);
        PlayerHost.RunFrames(5);
        Assert.True(GameRoundInfo.Score.Value > dScore);
        GiveUpAndGoHome();
        Assert.Same(UIMgr.Instance.MainPage, UIMgr.m_kFrontUI);
    }

    [Fact]
    public void AShieldTakesTheHitsTheFirstHitDizziesAndTheSecondKills()
    {
        StartRun();
        PropItemEffectManager.AddItemEffect<ShieldEffect>(null, 100, 0, null);
        // Up to z -45 every hit is taken by the shield, so the runner is not dizzy and the run
        // goes on.
        RunUntil(() => RunnerZ < -45, 200);
        Assert.False(DizzyController.m_bDizzy);
        Assert.True(Control.IsCurrentModeType(GAME_MODE_TYPE.Running));

        PropItemEffectManager.RemoveItemEffect<ShieldEffect>();
        // Without the shield, the first hit by z -82 only dizzies the runner. A second hit within
        // 60 frames then ends the run as DeathBounce, counted as one death.
        RunUntil(() => RunnerZ < -82, 200);
        Assert.True(DizzyController.m_bDizzy);
        Assert.True(Control.IsCurrentModeType(GAME_MODE_TYPE.Running));
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Death), 60);
        Assert.Equal(DEATH_TYPE.DeathBounce, DeathMode.mDeathType);
        Assert.Equal(1, GameRoundInfo.OneRoundDeathCount.Value);
        GiveUpAndGoHome();
        Assert.Same(UIMgr.Instance.MainPage, UIMgr.m_kFrontUI);
    }

    [Fact]
    public void RevivesCostDoublingDiamondsAndWithoutThemTheCountdownEndsInTheResult()
    {
        // Adding three of item 12001 and spending one diamond leaves DiamondNum at 2, so these
        // three are the only diamonds held here.
        PlayerItemManager.AddItem(12001, 3);
        StartRun();
        RunUntil(() => ReviveOffered, 400);
        Assert.Equal("1", Label(UI + "MoneyReviveUI*/NeedGem"));
        Click(UI + "MoneyReviveUI*/ReviveBtn", 1);
        Assert.False(ReviveOffered);
        Assert.Equal(2, GDM.GameData.DiamondNum);
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Running), 60);

        // The revive price doubles each time: 1, then 2, then 4. The three diamonds pay for the
        // first two revives (1 + 2 = 3) and leave 0, which cannot pay the third.
        RunUntil(() => ReviveOffered, 3000);
        Assert.Equal("2", Label(UI + "MoneyReviveUI*/NeedGem"));
        Click(UI + "MoneyReviveUI*/ReviveBtn", 1);
        Assert.Equal(0, GDM.GameData.DiamondNum);

        RunUntil(() => ReviveOffered, 3000);
        Assert.Equal("4", Label(UI + "MoneyReviveUI*/NeedGem"));
        Click(UI + "MoneyReviveUI*/ReviveBtn", 1);
        // The not-enough dialog stops the revive countdown. OK starts it again, and once it runs
        // out the result window opens.
        Assert.True(MoneyReviveUI.stopCountDown);
        Click(UI + "NotEnoughDialogPage*/OkBtn", 1);
        Assert.False(MoneyReviveUI.stopCountDown);
        RunUntil(() => ResultShown, 200);
        Assert.Equal(0, GDM.GameData.DiamondNum);
        Click(UI + "NewGameResultUI*/HomeBtn", 1);
    }

    [Fact]
    public void ThePrivilegeRevivesOnceForFreeAndADressRevivesWithoutTheOffer()
    {
        int iDiamonds = GDM.GameData.DiamondNum;
        // The flag is set only around StartRun. NeedGem still reads "0" after it has been cleared,
        // which shows the run took its free revive at its start, and the diamonds stay untouched.
        GDM.GameData.isBuyFreeRevive = true;
        StartRun();
        GDM.GameData.isBuyFreeRevive = false;
        RunUntil(() => ReviveOffered, 400);
        Assert.Equal("0", Label(UI + "MoneyReviveUI*/NeedGem"));
        Click(UI + "MoneyReviveUI*/ReviveBtn", 1);
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Running), 60);
        Assert.Equal(iDiamonds, GDM.GameData.DiamondNum);

        // With the dress revive at 1, the next death revives the runner without any offer, and the
        // value drops back to 0.
        PlayerProperty.mReviveAdd_Dress.Value = 1;
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Death), 3000);
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Running), 120);
        Assert.False(ReviveOffered);
        Assert.Equal(0, PlayerProperty.mReviveAdd_Dress.Value);

        RunUntil(() => ReviveOffered, 3000);
        // After the free revives, the next offer is back at one diamond, so free revives do not
        // raise the price.
        Assert.Equal("1", Label(UI + "MoneyReviveUI*/NeedGem"));
        GiveUpAndGoHome();
        Assert.Same(UIMgr.Instance.MainPage, UIMgr.m_kFrontUI);
    }
}

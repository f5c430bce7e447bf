// A run's extras as a person meets them: power-ups picked on the road, the prop bar and the boost
// bar, the in-run goals and the letter activity that the server's config reply turns on.
using UnityEngine;
using Xunit;
using static GameHost;

/// <summary>
/// Each test in the class shares one started game through the xUnit class fixture. So every test
/// that starts a run ends it with GiveUpAndGoHome, which leaves the main page with its StartBtn for
/// the next StartRun.
/// </summary>
public class ExtrasTests : IClassFixture<StartedGame>
{
    const string UI = "UIRoot/UIMgr/";
    const string Page = UI + "BaseGamingUI*/GamePlayPage/";

    /// <summary>
    /// The fixture is taken only so that xUnit builds the shared game. The tests reach that game
    /// through GameHost's statics and the game's singletons, not through this parameter.
    /// </summary>
    public ExtrasTests(StartedGame game) { }

    // A road piece's prop generator just ahead of the runner, laid out as the road lays it.
    static GameObject LayGenerator(uint propId)
    {
        GameObject go = new GameObject("TestGenerator");
        // The shield test waits for z to fall below -32, so the run heads toward negative z, and
        // -4 places the generator just in front of the runner.
        go.transform.position = PlayerController.Instance.transform.position + new Vector3(0, 0, -4);
        RoadPropGenerator kGenerator = go.AddComponent<RoadPropGenerator>();
        // The generator is tied to the runner's current track first and given its data second. The
        // letter test finds a RoadLetterItem under the returned object right after this call, so
        // the prop appears as a child of go with no frame run.
        kGenerator.OnSpawnRoadPoolItem(RoadController.Instance.CurrentPlayerStayTrack, null);
        // Only the second uint differs between callers: 2 gives the shield the first test waits
        // for, and 1 gives the letter the last test finds.
        kGenerator.SetStringData(new TriggerBaseStruct { m_uiDatas = new uint[] { 70, propId }, m_bDatas = new[] { true } });
        return go;
    }

    [Fact]
    public void APickedShieldLastsTheElfsTimeWithItsIconAndTakesAHitWithoutDizziness()
    {
        StartRun();
        GameObject go = LayGenerator(2);
        // RunUntil allows the runner up to 30 frames to reach the prop. It asserts when it
        // returns, so a prop that isn't picked fails here, not at the reads below.
        RunUntil(() => PropItemEffectManager.HasEffect<ShieldEffect>(), 30);
        // The generator is removed once its prop is taken, so it doesn't stay in the scene that
        // the rest of the test and later tests share.
        UnityEngine.Object.Destroy(go);
        // A precision of 0 compares both times after rounding to whole units. For example, a
        // helmet time of 10 matches a rest time of 9.7, but a rest time of 9.4 would round to 9
        // and fail.
        Assert.Equal(ElfMgr.GetHelmetTime(), PlayerController.Instance.GetComponent<ShieldEffect>().RestTime, 0);
        Assert.Equal(1, GameRoundInfo.PickPropNum.Value);
        Assert.Equal("MagicShield", PlayerHost.Find(Page + "ItemProcessRoot/ItemProcessTemplete(Clone)/Icon").GetComponent<UISprite>().spriteName);

        // On the stretch to z below -32 the shield is expected to take the hit: afterwards the
        // runner isn't dizzy and the game is still in Running mode.
        RunUntil(() => PlayerController.Instance.transform.position.z < -32, 200);
        Assert.False(DizzyController.m_bDizzy);
        Assert.True(Control.IsCurrentModeType(GAME_MODE_TYPE.Running));
        // The shield's process entry disappearing marks the end of the shield. The wait allows up
        // to 300 frames for it.
        RunUntil(() => PlayerHost.Find(Page + "ItemProcessRoot/ItemProcessTemplete(Clone)") == null, 300);
        GiveUpAndGoHome();
    }

    [Fact]
    public void TheMagicFlyPicksItsAirCoinsAsCoinsAndTheMultiPointDoublesTheScore()
    {
        StartRun();
        // Key 4 is added first, and the multi-point factor is expected to read 2 at once, with no
        // frame run.
        PropItemEffectManager.AddItemEffect(ConfigProp.GetByKey(4));
        Assert.Equal(2, PropItemEffectManager.GetMultiPointValue());
        PropItemEffectManager.AddItemEffect(ConfigProp.GetByKey(3));
        Assert.True(Control.IsCurrentModeType(GAME_MODE_TYPE.MagicFly));
        // Coins met during the flight count toward GoldNum. The height check right after shows
        // that the fifth coin came while the runner was aloft.
        RunUntil(() => GameRoundInfo.GoldNum.Value >= 5, 150);
        Assert.True(PlayerController.Instance.transform.position.y > 5);
        // Effects added through AddItemEffect are not counted as picks; only a road pick, like the
        // shield test's, raises PickPropNum.
        Assert.Equal(0, GameRoundInfo.PickPropNum.Value);
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Running), 200);
        GiveUpAndGoHome();
    }

    [Fact]
    public void ATapOnTheBarsUsesOneAndStartsItsEffectAndWithoutOneSaysSo()
    {
        // The stock is filled before StartRun, so the bars read it when the run begins, and each
        // count label starts at 1.
        PlayerItemManager.AddItem(41001, 1);
        foreach (int iBoost in new[] { 34001, 34002, 34003 })
            PlayerItemManager.AddItem(iBoost, 1);
        StartRun();
        Assert.Equal("1", Label(Page + "PropBar/Icon0/Count"));
        Click(Page + "PropBar/Icon0", 1);
        Assert.Equal("0", Label(Page + "PropBar/Icon0/Count"));
        // The saved stock falls to 0 along with the label, so the tap spends a real item and not
        // just the shown count.
        Assert.Equal(0, GDM.GameData.ItemData.m_itemNumber[41001]);
        Assert.True(PropItemEffectManager.HasEffect<MagnetItemEffect>());
        // With none left, the tap opens the dialog page instead of starting an effect. Its OK
        // button is pressed so that the page isn't left over the boost taps that follow.
        Click(Page + "PropBar/Icon0", 1);
        Assert.Equal("磁铁不足！", Label(UI + "DialogPage*/Content"));
        Click(UI + "DialogPage*/OkBtn", 1);

        // The bar shows two of the three boosts: each in turn is put in its first slot, as the bar
        // puts them, and its tap starts its own power-up with the power-up's icon.
        PreWarItem kSlot = PlayerHost.Find(Page + "PreWar/Grid/PreWarItem*").GetComponent<PreWarItem>();
        // The sprite names are in the order of the keys 34001, 34002 and 34003, so aEffects[i] is
        // the icon expected for item 34001 + i.
        string[] aEffects = { "MagicEnergy", "MultiPoint", "MagicGold" };
        for (int i = 0; i < aEffects.Length; i++)
        {
            // Init turns the one slot found above into item 34001 + i. The click below finds the
            // slot by the name PreWarItem plus that key, so for i = 2 the path ends in
            // PreWarItem34003.
            kSlot.Init(ConfigItem.GetByKey(34001 + i), true, 1, 1);
            Click(Page + "PreWar/Grid/PreWarItem" + (34001 + i), 1);
            Assert.Equal("0", Label(Page + "PreWar/Grid/PreWarItem" + (34001 + i) + "/Count"));
            // Earlier power-ups may still be running, so the check accepts any sprite under
            // ItemProcessRoot with the expected name.
            Assert.Contains(PlayerHost.Find(Page + "ItemProcessRoot").GetComponentsInChildren<UISprite>(), s => s.spriteName == aEffects[i]);
        }
        Assert.True(PlayerHost.Find(Page + "SpeedUpTips/Tips") != null);
        GiveUpAndGoHome();
    }

    [Fact]
    public void AReachedGoalGrantsItsRewardAndTheNextRunStartsAtTheFirstGoal()
    {
        int iBeans = GDM.GameData.BeanNum;
        StartRun();
        int iScore = (int)GameRoundInfo.Score.Value;
        // The label shows the distance left to the first goal: with a starting score of 0 it reads
        // "2000", and with 150 it reads "1850".
        Assert.Equal((2000 - iScore).ToString(), Label(Page + "GamingTask/GamingTaskUIDialog/RestDistance"));
        GameRoundInfo.AddScore(300);
        // The 100-bean reward is in the save as soon as AddScore returns, before any frame runs.
        // The prize dialog appears only on later frames.
        Assert.Equal(iBeans + 100, GDM.GameData.BeanNum);
        RunUntil(() => PlayerHost.Find(Page + "GamingTask/GamingPrizeDialog/Tips") != null, 30);
        Assert.Equal("2000分奖励:", Label(Page + "GamingTask/GamingPrizeDialog/Tips"));
        GiveUpAndGoHome();

        StartRun();
        // Goal progress doesn't carry over between runs: the next run starts at index 0, and its
        // label shows the first goal's x100 again.
        Assert.Equal(0, GamingTaskData.CurrentTaskIndex);
        Assert.Equal("x100", Label(Page + "GamingTask/GamingTaskUIDialog/PrizeLabel"));
        GiveUpAndGoHome();
    }

    [Fact]
    public void ALetterOnTheRoadIsSavedAndAFinishedWordAddsABoxUpToTheLastElf()
    {
        // The test fails at once unless the config reply made letter collection the current
        // activity, which every later step depends on.
        Assert.Equal((int)ACTIVITY_TYPE.Collect_Letter, ActivityManager.Instance.m_uiActivityId);
        int iSelected = ElfMgr.ElfData.selectedElfId;
        // The elf is switched to 33001 for the run and put back after it, because the saved
        // activity line below begins with the elf id.
        ElfMgr.ElfData.selectedElfId = 33001;
        StartRun();
        // The counted distance is pushed one past m_dFrequence so that the generator laid next
        // holds a RoadLetterItem, which the NotNull checks.
        CollectLetterSaveData.AddiveRunDistance += CollectLetterSaveData.m_dFrequence + 1;
        GameObject go = LayGenerator(1);
        Assert.NotNull(go.GetComponentInChildren<RoadLetterItem>());
        RunUntil(() => CollectLetterSaveData.m_arrCollectedIndexs.Count == 1, 30);
        UnityEngine.Object.Destroy(go);
        // The whole line at index 1 is compared, elf id first, so the one letter picked on the
        // road must leave exactly this text.
        Assert.Equal("33001,0,0", GDM.ActivitySaveData.m_arrActivityData[1]);
        Assert.NotNull(PlayerHost.Find(UI + "BaseGamingUI*/Letters/Grid/0/LetterL*"));
        // Picking the letter must not also start the magnet, the effect the bar test started from
        // the prop bar.
        Assert.False(PropItemEffectManager.HasEffect<MagnetItemEffect>());
        GiveUpAndGoHome();
        ElfMgr.ElfData.selectedElfId = iSelected;

        int iBoxes = GDM.GameData.m_uiCanGetBoxNum;
        // The loop starts at 1 because one letter was already taken on the road. Its 4 calls plus
        // that letter make the 5 of "LEIYI", which adds one box.
        for (int i = 1; i < "LEIYI".Length; i++)
            CollectLetterSaveData.CollectLetter();
        Assert.Equal(iBoxes + 1, GDM.GameData.m_uiCanGetBoxNum);
        // Finishing the word moves the saved line to the next elf, 33002, with its own progress.
        Assert.Equal("33002,0,", GDM.ActivitySaveData.m_arrActivityData[1]);
        // "GAIYA" is collected from nothing: all 5 calls are needed for the second box.
        for (int i = 0; i < "GAIYA".Length; i++)
            CollectLetterSaveData.CollectLetter();
        Assert.Equal(iBoxes + 2, GDM.GameData.m_uiCanGetBoxNum);
        // Only the prefix is checked, because after this word the line stays on 33002 and
        // CurrentElfFinished is set.
        Assert.StartsWith("33002,0,", GDM.ActivitySaveData.m_arrActivityData[1]);
        Assert.True(CollectLetterSaveData.CurrentElfFinished);
    }
}

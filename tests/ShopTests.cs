// The shop and its offers as a player reaches them from the main page, against the server
// stand-in on loopback: the served rows, buying with money (billing refuses), the ad freebie, the
// not-enough offer, the gift, the month card, the rebate and the card flip. The paid paths make the
// billing stand-in answer paid by the code here alone.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static GameHost;

public class ShopTests : IClassFixture<StartedGame>
{
    /// <summary>
    /// Paths of the windows these tests touch, each ending with a slash so child names can be
    /// added.
    /// </summary>
    const string Main = "UIRoot/UIMgr/MainPage(Clone)/";
    const string Shop = "UIRoot/UIMgr/ShopPage(Clone)/";
    const string Dialog = "UIRoot/UIMgr/NotEnoughDialogPage(Clone)/";

    readonly StartedGame m_Game;

    public ShopTests(StartedGame game) { m_Game = game; }

    /// <summary>
    /// Closes the front window until the main page is in front or nothing is, without reopening
    /// earlier windows. It then runs one frame. Every test starts from the main page because the
    /// classes share one game.
    /// </summary>
    static void CloseWindows()
    {
        while (UIMgr.m_kFrontUI != null && UIMgr.m_kFrontUI != UIMgr.Instance.MainPage)
            UIMgr.m_kFrontUI.CloseAndNoOpenPreWind();
        PlayerHost.RunFrames(1);
    }

    // Billing that answers paid: the Java activity's purchase call answers with the success
    // callback; every other call goes to the stand-in's own activity. Registering the Java side
    // again brings back the billing that refuses.
    static void WithPaidBilling(Action action)
    {
        // JavaSide's private static UnityActivity is found by reflection, so every call other than
        // the purchase is still answered as before.
        MethodInfo activity = typeof(JavaSide).GetMethod("UnityActivity", BindingFlags.NonPublic | BindingFlags.Static);
        AndroidJavaRegistry.Register("com.unity3d.player.UnityPlayerActivity", (method, args) =>
        {
            if (method != "purchaseProduct") return activity.Invoke(null, new object[] { method, args });
            // The product id is the second of three arguments, or otherwise the first. It goes
            // back to SkyNetSDKController as a purchase success.
            AndroidJavaRegistry.UnitySendMessage("SkyNetSDKController", "OnPurchasedSuccess", Convert.ToString(args.Length == 3 ? args[1] : args[0]));
            return null;
        });
        // The finally block registers the Java side again even if the action throws, so later
        // tests get the refusing billing back.
        try { action(); }
        finally { JavaSide.Register(); }
    }

    // What the player holds of the card flip pack's goods.
    static int Holdings()
    {
        // Adds up, over these item ids, how many of each the player holds.
        return new[] { 11001, 12001, 14001, 15001, 34001, 39001, 41001 }.Sum(PlayerItemManager.getItemNumById);
    }

    /// <summary>
    /// Opens the shop from a cleared main page, switches to the tab and returns a screen dump.
    /// </summary>
    static string OpenShopTab(string tab)
    {
        CloseWindows();
        Click(Main + "Buttons/ShopBtn", 3);
        Click(Shop + "Tabs/" + tab, 3);
        return Commands.Screen();
    }

    [Fact]
    public void EachShopTabListsItsServedRowsWithNamesAndPrices()
    {
        Assert.Contains(Shop + "Grid/Item1003/Name  label=\"5000赛尔豆\"", OpenShopTab("BeanTab"));
        string diamonds = OpenShopTab("DiamondTab");
        Assert.Contains(Shop + "Grid/Item1001/BuyBtn/CostValue  label=\"6元购买\"", diamonds);
        Assert.Contains(Shop + "Grid/Item1018/BuyBtn/CostValue  label=\"观看\"", diamonds);
        // The bean row belongs to the bean tab only.
        Assert.DoesNotContain("Item1003", diamonds);
        Assert.Contains(Shop + "Grid/Item1019/Name  label=\"钻石特权\"", OpenShopTab("ItemTab"));
        Assert.Contains(Shop + "Grid/Item1004/GiftMore/Reward0/RwdName  label=\"盖亚\"", OpenShopTab("SuperGiftTab"));
    }

    [Fact]
    public void AMoneyRowGoesToBillingWhichRefusesAndNothingIsAdded()
    {
        OpenShopTab("DiamondTab");
        int diamonds = GDM.GameData.DiamondNum;
        Click(Shop + "Grid/Item1001/BuyBtn", 3);
        // A money row first asks for confirmation, and billing is only reached after OK.
        Assert.Equal("购买60钻石?", Label(Dialog + "Content"));
        string log = Logged(() => Click(Dialog + "OkBtn", 3));
        Assert.Contains("purchaseProduct(com.dalnorex.seer.diamond60)", log);
        Assert.Contains("OnPurchasedFail :com.dalnorex.seer.diamond60", log);
        // After the refusal the diamond count is unchanged.
        Assert.Equal(diamonds, GDM.GameData.DiamondNum);
    }

    [Fact]
    public void TheAdRowRewardsTwiceADayThenSaysTheLimitIsReached()
    {
        OpenShopTab("DiamondTab");
        int diamonds = GDM.GameData.DiamondNum;
        // Three taps: the first two give 10 diamonds in all, the third adds nothing, and the row's
        // text switches to the limit message.
        for (int i = 0; i < 3; i++)
            Click(Shop + "Grid/Item1018/BuyBtn", 3);
        Assert.Equal(diamonds + 10, GDM.GameData.DiamondNum);
        Assert.Equal("当日观看视频得奖励已达上限", Label(Shop + "Grid/Item1018/Desc"));
    }

    [Fact]
    public void TheRebateShowsOnItsRowWithTheServedAmountAndTime()
    {
        OpenShopTab("DiamondTab");
        // The 6-yuan row shows the served rebate amount of 80. Its remaining time reads as
        // hours:minutes:seconds with 71 in the hours field.
        Assert.Equal("80", Label(Shop + "Grid/Item1001/RechargeRebate/CanGetValue"));
        Assert.Matches(@"^71:\d\d:\d\d$", Label(Shop + "Grid/Item1001/RechargeRebate/RestTime"));
    }

    [Fact]
    public void ShortOfBeansAPaidSpinOffersBeansAndARefusalReachesTheCallback()
    {
        CloseWindows();
        // With no beans, and the last spin time set to now, the spin needs beans.
        GDM.GameData.BeanNum = 0;
        GDM.GameData.m_dLastTurnTimeStamp = ServerTime.Instance.CurrentTimeStamp;
        Click(Main + "Buttons/TurnTableBtn", 3);
        // This runs twice: a refusal closes the dialog, and the next spin brings it up again.
        for (int spin = 0; spin < 2; spin++)
        {
            Click("UIRoot/UIMgr/TurnTablePage(Clone)/TurnBtn", 3);
            Assert.Equal("当前赛尔豆不足", Label(Dialog + "Title"));
            Assert.Equal("购买5000赛尔豆?", Label(Dialog + "Content"));
            Assert.Contains("OnPurchasedFail :com.dalnorex.seer.bean5000", Logged(() => Click(Dialog + "OkBtn", 3)));
            Assert.Null(PlayerHost.Find(Dialog));
        }

        bool? answer = null;
        // A direct call that takes 500 of item 11001 with a callback brings up the same dialog.
        // After OK, billing refuses and the callback gets false, while the beans stay at 0.
        PlayerItemManager.MinusItem(11001, 500, true, false, FlowReason.TurnTable, ok => answer = ok);
        PlayerHost.RunFrames(2);
        Click(Dialog + "OkBtn", 3);
        Assert.False(answer);
        Assert.Equal(0, GDM.GameData.BeanNum);
    }

    [Fact]
    public void AServedGiftsIconOpensItsWindowWhoseBuyingBillingRefuses()
    {
        CloseWindows();
        Click(Main + "Gifts/Grid/Gift501", 3);
        Assert.Equal("盖亚礼包", Label("UIRoot/UIMgr/RoleGiftDialog(Clone)/Name"));
        Assert.Equal("12元购买", Label("UIRoot/UIMgr/RoleGiftDialog(Clone)/BuyBtn/Price"));
        Assert.Contains("OnPurchasedFail :com.dalnorex.seer.gaiya", Logged(() => Click("UIRoot/UIMgr/RoleGiftDialog(Clone)/BuyBtn", 3)));
        Assert.NotNull(PlayerHost.Find(Main + "Gifts/Grid/Gift501"));
    }

    [Fact]
    public void ACardTapFlipsItGrantsItsPrizeAndShowsTheRestWithTheBuyPrice()
    {
        // No month card, no flip yet today; an opening with no flip leaves the day's free flip.
        UserServiceManager.Instance.m_uiUserServiceEndTime = 0;
        // The window is opened, closed and opened again. The first opening, without a flip, must
        // leave the day's free flip in place.
        GDM.GameData.m_iLotteryDay = 0;
        CloseWindows();
        Click(Main + "Buttons/LotteryBtn", 3);
        CloseWindows();
        Click(Main + "Buttons/LotteryBtn", 3);
        const string Panel = "UIRoot/UIMgr/LotteryPanel(Clone)/";
        Assert.Equal("点击任意卡片进行翻牌", Label(Panel + "ClickTips"));
        int before = Holdings();
        Click(Panel + "Grid/CardItem*", 3);
        string count = Label(Panel + "Grid/CardItem*/Front/Count");
        string item = Label("UIRoot/UIMgr/GainItemDialog(Clone)/Grid/GainItem(Clone)/Number");
        // The flipped card's "X" count matches the number in the reward dialog.
        Assert.Equal("X" + item, count);
        // After the flip, all eight cards show their fronts.
        Assert.Equal(8, Regex.Matches(Commands.Screen(), Regex.Escape(Panel) + @"Grid/CardItem\(Clone\)/Front/Count").Count);
        Assert.Equal("6元购买", Label(Panel + "BuyRMBBtn/Price"));
        // Holdings rise by exactly the shown number.
        Assert.Equal(before + int.Parse(item), Holdings());
        // A second tap, with no free flip left, grants nothing and the free count stays at 0.
        Click(Panel + "Grid/CardItem*", 3);
        Assert.Equal(0, CardPanelHandle.m_dRestFreeCount);

        CloseWindows();
        Click(Main + "Buttons/LotteryBtn", 3);
        // Reopening on the same day still shows no free flip and shows the buy price, and holdings
        // stay the same.
        Assert.Equal(0, CardPanelHandle.m_dRestFreeCount);
        Assert.Equal("6元购买", Label(Panel + "BuyRMBBtn/Price"));
        Click(Panel + "Grid/CardItem*", 3);
        Assert.Equal(before + int.Parse(item), Holdings());
    }

    [Fact]
    public void APrivilegeRefusedByBillingChangesNothingPaidItIsClaimedOnceADayAndKeptForTheNextStart()
    {
        OpenShopTab("ItemTab");
        Click(Shop + "Grid/Item1019/BuyBtn", 3);
        // After the refusal, no setPrivilege request is sent and the purchase flag stays false.
        Assert.Contains("OnPurchasedFail :com.dalnorex.seer.diamondprivilege", Logged(() => Click(Dialog + "OkBtn", 3)));
        PlayerHost.RunFrames(5);
        Assert.DoesNotContain("game/setPrivilege", m_Game.ServerLog.ToString());
        Assert.False(GDM.GameData.isBuyGetDiamond);

        // With paid billing, BuyBtn and OK complete the purchase, and five frames let the request
        // reach the server.
        WithPaidBilling(() =>
        {
            Click(Shop + "Grid/Item1019/BuyBtn", 3);
            Click(Dialog + "OkBtn", 3);
            PlayerHost.RunFrames(5);
        });
        Assert.Contains("privilege=diamond, type=1", m_Game.ServerLog.ToString());
        OpenShopTab("ItemTab");
        // Either 29 or 30 remaining days is accepted.
        Assert.Matches("^每天可领取20钻石，剩余(29|30)天$", Label(Shop + "Grid/Item1019/Desc"));
        int diamonds = GDM.GameData.DiamondNum;
        // The same button now claims the day's 20 diamonds. After the claim, the Got mark replaces
        // the button.
        Click(Shop + "Grid/Item1019/BuyBtn", 3);
        PlayerHost.RunFrames(5);
        Assert.Equal(diamonds + 20, GDM.GameData.DiamondNum);
        Assert.NotNull(PlayerHost.Find(Shop + "Grid/Item1019/Got"));
        Assert.Null(PlayerHost.Find(Shop + "Grid/Item1019/BuyBtn"));

        // A next start on another device of the same account: the server's privilege list says
        // bought and taken today.
        string persistent = NewFolder();
        Directory.CreateDirectory(persistent);
        File.Copy(Path.Combine(m_Game.Persistent, "guest_account"), Path.Combine(persistent, "guest_account"));
        string output = RunHost(persistent,
            "wait 150\nclick " + Main + "Buttons/ShopBtn\nwait 3\nclick " + Shop + "Tabs/ItemTab\nwait 3\nscreen\nquit\n");
        Assert.Contains(Shop + "Grid/Item1019/Got  label=\"已领取\"", output);
    }

    [Fact]
    public void TheMonthCardWindowShowsItsStateBillingRefusesPaidItIsActivatedAndItsAwardTakenOnce()
    {
        CloseWindows();
        // The month card state was already requested from the server when the game started.
        Assert.Contains("user/readUserService", m_Game.ServerLog.ToString());
        Click(Main + "Buttons/MonthCardBtn", 3);
        const string Panel = "UIRoot/UIMgr/MonthCardPanel(Clone)/";
        Assert.Equal("未开通月卡", Label(Panel + "State"));
        // The refusal changes neither the shown state nor the server: no activation request is
        // sent.
        Assert.Contains("OnPurchasedFail :com.dalnorex.seer.newvip", Logged(() => Click(Panel + "BuyBtn", 3)));
        Assert.Equal("未开通月卡", Label(Panel + "State"));
        Assert.DoesNotContain("user/activateUserService", m_Game.ServerLog.ToString());

        int diamonds = GDM.GameData.DiamondNum;
        // Once paid, activation adds 300 diamonds and the card shows 29 or 30 days left.
        WithPaidBilling(() => Click(Panel + "BuyBtn", 3));
        PlayerHost.RunFrames(5);
        Assert.Contains("user/activateUserService", m_Game.ServerLog.ToString());
        Assert.Equal(diamonds + 300, GDM.GameData.DiamondNum);
        Assert.Matches("^月卡剩余(29|30)天$", Label(Panel + "State"));
        Click(Panel + "GetBtn", 3);
        PlayerHost.RunFrames(5);
        // Claiming takes the total to 480 above the starting count, so the claim itself gave 180.
        // The claim button is then gone.
        Assert.Equal(diamonds + 480, GDM.GameData.DiamondNum);
        Assert.Null(PlayerHost.Find(Panel + "GetBtn"));
    }
}

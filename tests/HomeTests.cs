// The home as a player reaches it from the main page's home button: the rooms, the guide, the
// elf's needs, feeding, the home shop, touching, dressing, decorating and bathing. Currencies and
// need values are set in the save where a job needs them.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// These helpers serve the home tests: the home page, the selected elf's role data, and taps and
/// drags that first check that their target is shown.
/// </summary>
static class Home
{
    public static HomeUI UI { get { return UIMgr.Get<HomeUI>(UIPage.HomeUI); } }

    /// <summary>
    /// The role data is looked up for whichever elf is selected at the time of the call, so a
    /// switch of elf changes what Role and Value read.
    /// </summary>
    public static HomeRoleData Role { get { return HomeDataMgr.instance.GetRoleData(ElfMgr.ElfData.selectedElfId); } }

    public static int Value(HOME_ROLE_VALUE_TYPE type) { return Role.Values[(int)type]; }

    /// <summary>
    /// Transform.Find resolves the slash path under root only. An object that exists but is hidden,
    /// on its own or through a parent, fails the same as a missing one, so the tests also call At
    /// as a bare "is shown" check.
    /// </summary>
    public static GameObject At(Component root, string path)
    {
        Transform t = root.transform.Find(path);
        Assert.True(t != null && t.gameObject.activeInHierarchy, "nothing at " + path);
        return t.gameObject;
    }

    public static void Click(Component root, string path)
    {
        // Unlike GameHost.Click, the path here is relative to the given root, and two frames
        // follow the tap.
        PlayerHost.Click(At(root, path));
        PlayerHost.RunFrames(2);
    }

    // NGUI's drag and drop as the host does it.
    public static void Drag(GameObject item, GameObject surface)
    {
        // The drag goes through the host's own drag command, using the full paths from PathOf, and
        // its text output is thrown away. The tests read its effects with no frame run after it.
        new Commands(TextWriter.Null).Run("drag " + PlayerHost.PathOf(item) + " " + PlayerHost.PathOf(surface));
    }

    /// <summary>
    /// The model is read fresh on each use, because dressing replaces it: a Transform kept from
    /// before a change may no longer be the one shown.
    /// </summary>
    public static Transform Model { get { return HomeSceneMgr.instance.RoleAnimModel.RoleModel; } }

    public static void Enter()
    {
        // Each Close is expected to move m_kFrontUI back one page. Pages over the main page are
        // closed one by one, so the home button is reachable.
        while (UIMgr.m_kFrontUI != null && UIMgr.m_kFrontUI != UIMgr.Instance.MainPage)
            UIMgr.m_kFrontUI.Close();
        PlayerHost.Click(UIMgr.Instance.MainPage.transform.Find("Buttons/HomeBtn").gameObject);
        PlayerHost.RunFrames(2);
    }
}

/// <summary>
/// xUnit builds a new instance for each test, so the constructor runs before every test and Dispose
/// after it. The first visit is kept in statics so that it happens once for the class.
/// </summary>
public class HomeTests : IClassFixture<StartedGame>, System.IDisposable
{
    // The new player's first home visit, which the first test of the class makes: it goes through
    // the guide as a player does, and the guide's state is noted at each step.
    static bool s_Visited, s_GuideAtEntry, s_FingerAtEntry, s_BathroomBtnAtEntry, s_GuideEnded, s_BedroomBtnAtEnd;
    static int s_StepAfterFeeding;

    public HomeTests(StartedGame game)
    {
        // Later instances find the visit already made and skip it. Whichever test runs first makes
        // the visit, so the guide test holds in any order.
        if (s_Visited)
        {
            return;
        }
        // The flag is set before the visit, so a failure inside the visit is not run again by the
        // next test.
        s_Visited = true;
        Home.Enter();
        s_GuideAtEntry = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home);
        s_FingerAtEntry = GuidePage.Instance.transform.Find("Finger").gameObject.activeInHierarchy;
        s_BathroomBtnAtEntry = Home.UI.transform.Find("Bottom/BathroomBtn").gameObject.activeSelf;

        Home.Click(Home.UI, "Bottom/DiningroomBtn");
        Home.Drag(Home.At(Home.UI, "Diningroom/FoodGrid/FoodItem(Clone)/Drag"), Home.At(Home.UI, "Diningroom/mouth"));
        // These 120 frames let the guide move on after the feeding, before its current step is
        // read.
        PlayerHost.RunFrames(120);
        s_StepAfterFeeding = NewGuideMgr.Instance.GetCurrentConfig().ID;

        Home.Click(Home.UI, "Bottom/LivingroomBtn");
        Home.Drag(Home.At(Home.Model, "Belly"), Home.UI.gameObject);
        PlayerHost.RunFrames(120);
        // The guide must be off now, and its finish must also be in the saved PlayerPrefs.txt,
        // which is what keeps it from returning on later visits.
        s_GuideEnded = !NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home) &&
            File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")).Contains("NewGuideFinish_1\t1");
        s_BedroomBtnAtEnd = Home.UI.transform.Find("Bottom/BedroomBtn").gameObject.activeSelf;
        Home.Click(Home.UI, "Bottom/CloseBtn");
    }

    // The shared game goes back to the main page.
    public void Dispose()
    {
        // Home pages are closed just as Enter closes them, so the next test starts from the main
        // page.
        while (UIMgr.m_kFrontUI != null && UIMgr.m_kFrontUI != UIMgr.Instance.MainPage)
            UIMgr.m_kFrontUI.Close();
    }

    [Fact]
    public void FirstVisitGuidesFeedingThenStrokingAndEndsForGood()
    {
        Assert.True(s_GuideAtEntry);
        Assert.True(s_FingerAtEntry);
        Assert.False(s_BathroomBtnAtEntry);
        Assert.Equal((int)HomeGuideStep.TouchRole, s_StepAfterFeeding);
        Assert.True(s_GuideEnded);
        Assert.True(s_BedroomBtnAtEnd);
    }

    static string SavedHome { get { return File.ReadAllText(Path.Combine(Application.persistentDataPath, "HomeData.xml")); } }

    [Fact]
    public void HomeButtonEntersTheLivingRoomRoomsSwitchAndCloseReturnsToTheMainPage()
    {
        Home.Enter();
        Assert.Same(Home.UI, UIMgr.m_kFrontUI);
        Home.At(HomeSceneMgr.instance, "Livingroom(Clone)/RolePos");
        Home.At(Home.Model, "Head");

        Home.Click(Home.UI, "Bottom/BedroomBtn");
        Assert.Equal(HOME_SCENE_TYPE.BEDROOM, HomeSceneMgr.instance.CurSceneType);
        Assert.False(HomeSceneMgr.instance.transform.Find("Livingroom(Clone)").gameObject.activeSelf);

        Home.Click(Home.UI, "Bottom/CloseBtn");
        Assert.False(Home.UI.gameObject.activeSelf);
        Assert.True(UIMgr.Instance.MainPage.gameObject.activeSelf);
        Assert.False(HomeSceneMgr.instance.gameObject.activeSelf);
        Assert.True(UIMgr.Instance.MainPage.transform.Find("Buttons").gameObject.activeSelf);
    }

    [Fact]
    public void NeedsFallByTheMinuteWhileTheHomeIsShown()
    {
        Home.Enter();
        // The values are cloned because Values is an array that the frame below changes in place.
        int[] before = (int[])Home.Role.Values.Clone();
        // The last update is moved ten minutes back (10 * 60). After one frame every value is
        // expected to be 20 lower, 2 a minute, and the new value at index 1 is expected in the
        // saved XML.
        Home.Role.LastUpdateTime -= 10 * 60;
        PlayerHost.RunFrames(1);
        for (int i = 0; i < HomeDataMgr.ROLE_VALUE_COUNT; i++)
            Assert.Equal(before[i] - 20, Home.Role.Values[i]);
        Assert.Contains("<int>" + Home.Role.Values[1] + "</int>", SavedHome);
    }

    [Fact]
    public void FoodDraggedToTheMouthFillsTheHungryElf()
    {
        Home.Enter();
        // With COMFORT at its maximum and FULL at 2500, the role icon is expected to read "e"
        // after 45 frames in the dining room.
        Home.Role.Values[(int)HOME_ROLE_VALUE_TYPE.FULL] = 2500;
        Home.Role.Values[(int)HOME_ROLE_VALUE_TYPE.COMFORT] = HomeDataMgr.MAX_ROLE_VALUE;
        PlayerItemManager.AddItem(60000, 1);
        int owned = PlayerItemManager.getItemNumById(60000);
        Home.Click(Home.UI, "Bottom/DiningroomBtn");
        PlayerHost.RunFrames(45);
        Assert.Equal("e", Home.At(Home.UI, "RoleIcon").GetComponent<UISprite>().spriteName);

        Home.Drag(Home.At(Home.UI, "Diningroom/FoodGrid/FoodItem(Clone)/Drag"), Home.At(Home.UI, "Diningroom/mouth"));
        // One food raises fullness by 2000, from 2500 to 4500. The change takes effect and is
        // saved without a frame run.
        Assert.Equal(4500, Home.Value(HOME_ROLE_VALUE_TYPE.FULL));
        Assert.Equal(owned - 1, PlayerItemManager.getItemNumById(60000));
        Assert.Contains("<int>4500</int>", SavedHome);
        PlayerHost.RunFrames(90);
        Assert.Null(Home.Model.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/HungryFlag(Clone)"));
    }

    [Fact]
    public void HomeShopSellsFoodForBeansAndOffersMoreWhenShort()
    {
        Home.Enter();
        int owned = PlayerItemManager.getItemNumById(60000);
        // 100 beans pay for exactly one food, since the balance falls to 0. The second tap then
        // adds nothing and opens the not-enough dialog.
        GDM.GameData.BeanNum = 100;
        Home.Click(Home.UI, "Bottom/ShopBtn/FoodShopBtn");
        Home.Click(Home.UI, "ShopRoom/Grid/ShopItem(Clone)/BuyBtn");
        Assert.Equal(0, GDM.GameData.BeanNum);
        Assert.Equal(owned + 1, PlayerItemManager.getItemNumById(60000));

        Home.Click(Home.UI, "ShopRoom/Grid/ShopItem(Clone)/BuyBtn");
        Assert.Equal(owned + 1, PlayerItemManager.getItemNumById(60000));
        Assert.NotNull(UIMgr.GetOpenUI<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage));
        // The dialog is closed so that it doesn't cover the medicine's buy button.
        UIMgr.GetOpenUI<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).Close();

        // The medicine goes for a video ad, which the Java side plays to its end.
        int medicine = PlayerItemManager.getItemNumById(60101);
        foreach (HomeShopRoomItem item in Home.UI.transform.Find("ShopRoom/Grid").GetComponentsInChildren<HomeShopRoomItem>())
        {
            if (item.HomeItemInfo.ItemId == 60101)
                Home.Click(item, "BuyBtn");
        }
        // The frames let the video ad finish and the medicine reach the stock.
        PlayerHost.RunFrames(10);
        Assert.Equal(medicine + 1, PlayerItemManager.getItemNumById(60101));
    }

    [Fact]
    public void ThreeHeadTapsFaintAndStrokesRaiseHappiness()
    {
        Home.Enter();
        PlayerHost.RunFrames(60);
        for (int i = 0; i < 3; i++)
        {
            Home.Click(Home.Model, "Head");
        }
        // After three head taps the role is expected in its faint animation, with the dizzy effect
        // under the head bone.
        Assert.Equal(HomeRoleAnimName.CLICK_HEAD_FAINT, HomeSceneMgr.instance.RoleControl.SpecialAnimName);
        Assert.NotNull(Home.Model.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head/jiayuanXuanYun_EF001"));

        PlayerHost.RunFrames(120);
        int happy = Home.Value(HOME_ROLE_VALUE_TYPE.HAPPY);
        // Dragging the head across the page counts as one stroke and adds 100 happiness.
        Home.Drag(Home.At(Home.Model, "Head"), Home.UI.gameObject);
        Assert.Equal(happy + 100, Home.Value(HOME_ROLE_VALUE_TYPE.HAPPY));
        Assert.NotNull(Home.Model.Find("aixing_EF_Main001"));
    }

    [Fact]
    public void BoughtOutfitIsWornAndItsHomeExpRaisesTheLevel()
    {
        Home.Enter();
        // 3000 beans pay for the outfit exactly: 3000 − 3000, plus the level reward's 1000, leaves
        // the 1000 the assert expects. The exp is set to 13000 so that the outfit's exp crosses
        // into level 2.
        GDM.GameData.BeanNum = 3000;
        int diamonds = GDM.GameData.DiamondNum;
        HomeDataMgr.instance.HomeData.Level = 1;
        HomeDataMgr.instance.HomeData.Exp = 13000;
        Home.Click(Home.UI, "Bottom/ShopBtn/DressBtn");
        // The dressing room hides the main page's buttons; ReturnBtn shows them again.
        Assert.False(UIMgr.Instance.MainPage.transform.Find("Buttons").gameObject.activeSelf);
        Assert.Equal("雷伊闪电装", Home.At(Home.UI, "Dressingroom/Name").GetComponent<UILabel>().text);

        Home.Click(Home.UI, "Dressingroom/BuyBtn");
        Assert.Equal(64001, ElfMgr.GetElfStatus(ElfMgr.ElfData.selectedElfId).dressId);
        // The outfit's exp takes the home to level 2, whose reward is 1000 beans and 5 diamonds.
        Assert.Equal(2, HomeDataMgr.instance.HomeData.Level);
        Assert.Equal(1000, GDM.GameData.BeanNum);
        Assert.Equal(diamonds + 5, GDM.GameData.DiamondNum);
        Home.At(Home.UI, "Dressingroom/DressOffBtn");

        Home.Click(Home.UI, "Dressingroom/ReturnBtn");
        // Returning swaps in the outfit's own model, whose name the assert checks.
        Assert.Equal("LeiYi_Dress01(Clone)", Home.Model.name);
        Assert.True(UIMgr.Instance.MainPage.transform.Find("Buttons").gameObject.activeSelf);
        // The outfit is taken off again, so the other tests, which share this game, meet the elf
        // undressed.
        ElfMgr.DressOff(ElfMgr.ElfData.selectedElfId);
    }

    [Fact]
    public void DecoratingPreviewsBuysAndPutsOnAndLockedItemsOfferTheUnlock()
    {
        Home.Enter();
        // 5 diamonds buy exactly the first quilt, since the balance falls to 0 after the purchase.
        GDM.GameData.DiamondNum = 5;
        Home.Click(Home.UI, "Bottom/BedroomBtn");
        Home.Click(Home.UI, "Bottom/ShopBtn/FurnitureBtn");
        // The served home gift for the furniture page pops once.
        GiftDialog gift = UIMgr.GetOpenUI<GiftDialog>(UIPage.GorgeousnessHomeGift2);
        Assert.NotNull(gift);
        gift.Close();
        Home.Click(Home.UI, "Decorateroom/RightArrowBtn");
        Assert.Equal("花纹被子", Home.At(Home.UI, "Decorateroom/Name").GetComponent<UILabel>().text);
        // Before buying, the preview already shows the new quilt and hides the room's own.
        Home.At(HomeSceneMgr.instance, "Bedroom(Clone)/beizi_2(Clone)");
        Assert.False(HomeSceneMgr.instance.transform.Find("Bedroom(Clone)/woshi01/beizi").gameObject.activeSelf);

        Home.Click(Home.UI, "Decorateroom/BuyBtn");
        Assert.Equal(0, GDM.GameData.DiamondNum);
        // The bought quilt is stored in decorate slot 401 as item 62302.
        Assert.Equal(62302, HomeDataMgr.instance.HomeData.GetDecorateData(401).ItemId);
        Home.At(Home.UI, "Decorateroom/DecorateOffBtn");

        Home.Click(Home.UI, "Decorateroom/RightArrowBtn");
        // The next item is locked, so the buy button opens the unlock page, which shows a cost of
        // 20, instead of buying.
        Home.Click(Home.UI, "Decorateroom/BuyBtn");
        HomeUnlockDecorateUI unlock = UIMgr.GetOpenUI<HomeUnlockDecorateUI>(UIPage.HomeUnlockDecorateUI);
        Assert.NotNull(unlock);
        Assert.Equal("20", Home.At(unlock, "Cost").GetComponent<UILabel>().text);
        unlock.Close();

        Home.Click(Home.UI, "Decorateroom/ReturnBtn");
        // After returning, the bought quilt stays in the bedroom.
        Home.At(HomeSceneMgr.instance, "Bedroom(Clone)/beizi_2(Clone)");
    }

    // The dirt effect on the elf, whichever instance of the pool it is.
    static bool Dirt
    {
        get
        {
            // The effect is matched by the start of its name, because pooled instances may carry
            // differing suffixes.
            foreach (Transform child in Home.Model)
                if (child.name.StartsWith("canyingfei_EF")) return true;
            return false;
        }
    }

    [Fact]
    public void SoapBubblesWashOffWithTheShakeAndLeaveTheElfClean()
    {
        // Cleanliness is lowered before entering, so the home shows the dirt as soon as it opens.
        Home.Role.Values[(int)HOME_ROLE_VALUE_TYPE.CLEAN] = 500;
        Home.Enter();
        Assert.True(Dirt);
        // A look at the outfits on the way swaps the model three times, and the dirt with it.
        Home.Click(Home.UI, "Bottom/ShopBtn/DressBtn");
        Home.Click(Home.UI, "Dressingroom/RightArrowBtn");
        Home.Click(Home.UI, "Dressingroom/ReturnBtn");
        // The dirt is still found on the model that the outfit looks left behind.
        Assert.True(Dirt);
        Home.Click(Home.UI, "Bottom/BathroomBtn");
        // Soap dragged onto the first bubble spot puts the bubble effect on the model.
        Home.Drag(Home.At(Home.UI, "Bathroom/Soap"), Home.At(Home.UI, "Bathroom/Bubble1"));
        Assert.NotNull(Home.Model.Find("jiayuan_pp001"));

        Home.Click(Home.UI, "Bathroom/ShowerBtn");
        PlayerHost.RunFrames(60);
        // After the shower and the head tap, bubbles and dirt must be gone, and cleanliness must
        // be full both in memory and in the saved XML.
        Home.Click(Home.Model, "Head");
        PlayerHost.RunFrames(45);
        Assert.True(Home.Model.Find("jiayuan_pp001") == null);
        Assert.False(Dirt);
        Assert.Equal(HomeDataMgr.MAX_ROLE_VALUE, Home.Value(HOME_ROLE_VALUE_TYPE.CLEAN));
        Assert.Contains("<int>" + HomeDataMgr.MAX_ROLE_VALUE + "</int>", SavedHome);
    }
}

/// <summary>
/// 金币换钻石界面出现的界面
/// </summary>
public enum COMMERCIAL_BUY_SCENE
{
    /// <summary>
    /// None is value 0. All later values come from their position, so new scenes belong at the end
    /// or stored numbers shift.
    /// </summary>
    None,

    Shop,

    Revive_Not_Enough,

    Missile_Not_Enough,

    PreWarProp_Not_Enough,

    Poked_FillAll_Not_Enough,

    Pet_LevelUp_Not_Enough,

    Buy_Character_Not_Enough,

    Buy_Skin_Not_Enough,

    Elf_LevelUp_Not_Enough,

    Main_Page_Push,

    Elf_Page,

    GameResult_Push_With_Trial,

    GameResult_Push_Not_Trial,

    Pet_Page,

    Skin_Page,

    Max_Level,

    First_Revive_Page,

    Normal_Revive_Page,

    Guide_Push,

    Carsoule,

    Skip_Letter_Not_Enough,

    Refresh_Quest_Not_Enough,

    InGame_Prop_Not_Enough,

    Trial_Not_Enough,
    
    DragonBoat_Activiy,

    InGame_Prop_Panel,

    MainPage_SuperDiscount,

    Lottery,

    Lottery_Not_Enough_Buy,

    GamePausePanel,

    Revive_Push,

    MainPage_MonthCard,

    Boss_Gaming_Push,

    Turn_Not_Enough,

    /// <summary>
    /// Its value is its position counted from None = 0.
    /// </summary>
    Home_Shop_Not_Enouth,

    /// <summary>
    /// This is the last member. Buying an elf for money (ElfMgr.BuyElf tracks every such purchase
    /// under this scene).
    /// </summary>
    Everyday_Dress_Opoen,
}

/// <summary>
/// Button-click report codes start at 1 and rise by one in declaration order, so Pokex_Click_Right
/// is 2.
/// </summary>
public enum REPROT_BUTTON_CLICK_TYPE
{
    Pokex_Click_Left = 1,
    Pokex_Click_Right,
    Try_Or_Buy_Package,
    Close_Package,
    Shop_Scroll_Down,
    Elf_Click_Left,
    Elf_Click_Right,
    Elf_Max_Level,
    Elf_Level_Up,
    Game_Result_AbilityUp,
    Game_Result_Pokex,
    Game_Result_Restart,
    Game_Result_Return,
    Mail_Button,
    Setting_Nick_Change,
    Setting_Game_Sound,
    Setting_Background_Music,
    Setting_CD_Key,

    /// <summary>
    /// Sign_Button is 19, and inserting a member above it renumbers it and every later code.
    /// </summary>
    Sign_Button,
    Pause_Button,
    Revive_Button,
    WeChat_Invite_Button,
}

/// <summary>
/// Video-ad event codes start at 1, so Watch_Main_Page_Video_Button is 6.
/// </summary>
public enum VIDEO_AD_EVENT_TYPE
{
    Show_Free_Try = 1,
    Show_Free_Revive,
    Click_Free_Try,
    Click_Free_Revive,
    Click_Main_Page_Video_Button,
    Watch_Main_Page_Video_Button,
}

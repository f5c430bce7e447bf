/*
 * The announcement window; UIMgr keeps it above the other windows while it is open.
 */
public class AnnouncementPanelDialog : BaseUI
{
}

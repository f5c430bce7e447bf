/*
 * The Dragon Boat festival event window. ElfMgr closes it when the event's skin is won before its
 * elf is owned, and shows the elf instead.
 */
public class DragonBoatPanel : BaseUI
{
}

/// <summary>
/// Kinds of ConfigTask rows (TaskType). Daily quests are 1; the weekly (2) and friend (5) rows are
/// still picked out by their plain numbers in WeeklyQuestData and FriendSysNetwork. The in-run
/// score goals (GamingTaskData) are 3.
/// </summary>
public enum TASK_TYPE
{
    DAILY = 1,
    GAMING = 3,
}

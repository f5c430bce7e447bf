/// <summary>
/// 游戏运行模式类型
/// </summary>
public enum GAME_MODE_TYPE
{
    /// <summary>
    /// 没有
    /// </summary>
    None,
    /// <summary>
    /// 跑酷模式
    /// </summary>
    Running,
    /// <summary> 
    /// 死亡
    /// </summary>
    Death,
    /// <summary>
    /// 开始游戏前的界面模式
    /// </summary>
    PreGame,
    /// <summary>
    /// 复活模式
    /// </summary>
    Revive,
    /// <summary>
    /// 战机模式
    /// </summary>
    MagicFly,
    /// <summary>
    /// 打Boss模式
    /// </summary>
    Boss,
    /// <summary>
    /// 暂停模式
    /// </summary>
    GamePauseMode,

    /// <summary>
    /// 在主界面行走模式
    /// </summary>
    MainPaging, 

    /// <summary>
    /// 在弹簧上
    /// </summary>
    SpringJump,

    /// <summary>
    /// 新BOSS模式
    /// </summary>
    NewBossMode,

    /// <summary>
    /// 怪物模式
    /// </summary>
    MonsterMode,
}

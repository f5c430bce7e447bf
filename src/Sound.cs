///<summary>
/// 声音名称枚举
/// 每个声音名称对应一个语音文件，存放在Resources/Sound/下 , 但不做强制要求，可自行指定路径
///</summary>
public enum Sound
{
    #region 临时声音
    //临时声音，不保存
    None = 0,       // 无【可用于释放播放中的声音】
    /// <summary>
    /// Entries below 1000 are temporary sounds that are not kept; None at 0 can stop a playing
    /// sound.
    /// </summary>
    For_UI_Btn_Confirm,
    BreakGlass,
    HitObstacle, // 碰撞障碍物音效
    Resurgence,
    Upgrade,
    Get_Bean,  //获取银币
    Page,     //预加载页面翻动
    Bg_Settlement, //游戏结算
    Pause,   //暂停
    Get_Bean8,
    Menu_Open,
    ScoreCounting, //分数统计

    Hr_death_hitCam,
    Hr_run_roll,   //开福包
    Hr_run_dodge,  //开礼物
    Hr_landing, //恐怖福包
    Hr_stumble_side,
    Hr_stumble,
    sound_1_01,
    sound_1_02,
    sound_1_03,
    sound_1_04,
    sound_2_01,
    sound_3_02,

    sound_4_02,
    sound_4_03,
    sound_13_01_2, //得分音效

    Death,//死亡

    Stamp,//盖章

    WeightDropped,//称坠落

    Turn_on,//养金鱼 开
    Tv_Click,//Tv点击音
    Upgrade_Home,//核心家园 升级
    Role_Click01,//角色点击音1
    Role_Click02,//角色点击音2
    Role_Click03,//角色点击音3
    Watering,//浇花音
    Bubble,//气泡音
    Role_Laughter01,  //角色笑声1
    Role_Laughter02,//角色笑声2
    Role_Snore01,//角色打鼾1
    Role_Snore02, //角色打鼾2
    Role_Frightened01,//角色受惊1
    Role_Screams01, //角色尖叫1
    Role_Screams02,//角色尖叫2
    Role_Hunger,//角色饥饿
    Role_Despise,//角色鄙视
    Role_Swallowed, //角色大口吞咽
    Drowsy, //角色犯困
    Pee,//撒尿
    Relaxed, //角色心情放松
    Role_Chew,//角色咀嚼声
    Unlock,//开锁
    Brake,//刹车
    Aircraft_start,
    Aircraft_continue,
    Aircraft_end,
    Wind,
    #endregion

    #region 永久声音
    //永久声音，保存

    BG_InGameDay = 1000,  //游戏中白天
    /// <summary>
    /// Permanent sounds start at 1000; BG_MainDay jumps to 1010, so its followers count up from
    /// there.
    /// </summary>
    BG_InGameNight,  //游戏中夜晚
    BG_MainDay = 1010,     	//主界面白天
    BG_MainNight, 	//主界面 夜晚
    Role_Happy,	//角色欢笑

    Role_Frightened02,//角色受惊2
    Garfield_Saying_15,//心情很开心
    Garfield_Saying_08,//心情好沮丧
    Garfield_Saying_52,//不能再吃美味的羊排了
    Garfield_Saying_46,//让我们拉倒吧 嫩模综合症 独自面对
    #endregion
    /// <summary>
    /// Max is set to 1018 by hand and must be raised when permanent sounds are added past it.
    /// </summary>
    Max = 1018,
}

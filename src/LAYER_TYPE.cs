/// <summary>
/// Values must equal the layer indices set in the Unity project, since they are used as layer
/// numbers.
/// </summary>
public enum LAYER_TYPE
{
    /// <summary>
    /// 透明渲染
    /// </summary>
    TransparentFX = 1,

    /// <summary>
    /// 5 UI渲染
    /// </summary>
    UI = 5,

    /// <summary>
    /// Layer 8 is reserved for NGUI rendering.
    /// </summary>
    NGUI = 8, //NGUI使用的层

    /// <summary>
    /// BoxCollider相关，场景中所有 碰撞体
    /// </summary>
    Ground = 9,

    /// <summary>
    /// 10类型： 打物体，贴地面的火焰
    /// </summary>
    Hit = 10,

    /// <summary>
    /// 11类型： 含有BoxCollider
    /// </summary>
    Stumbe = 11,

    /// <summary>
    /// 12类型： 类似于球体射线等多种碰撞体。
    /// </summary>
    Extrusion = 12,

    /// <summary>
    /// 13类型： character是physics的一个子类，有自己的碰撞体，主角等
    /// </summary>
    CharacterController = 13,

    /// <summary>
    /// 16类型
    /// </summary>
    Prop = 16,

    /// <summary>
    /// 17类型
    /// </summary>
    ForceChangeRoad = 17,

    /// <summary>
    /// 类型20
    /// </summary>
    CharacterEffect = 20,

    /// <summary>
    /// 类型21 还没有重复使用
    /// </summary>
    PreWarPropBox = 21,

    /// <summary>
    /// 22 虛擬按鈕： 左、右、中
    /// </summary>
    ThreeDUI = 22,

    /// <summary>
    /// 15类型
    /// </summary>
    CharacterGameMode = 15,

    /// <summary>
    /// 25类型
    /// </summary>
    Monster = 25,

    /// <summary>
    /// 26类型
    /// </summary>
    HitBounceOnly = 26,


    /// <summary>
    /// Layers 27 to 29 carry no notes; their numbers still have to match the project layer
    /// settings.
    /// </summary>
    RenderTexture = 27,

    BossAttackEffect = 28,

    PlayerAttackEffect = 29,

    /// <summary>
    /// 23类型
    /// </summary>
    Pet = 23,

}

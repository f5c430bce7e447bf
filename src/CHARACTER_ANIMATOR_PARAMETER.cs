/*
 * Gathers, as static strings, the Animator parameter names for character jumping, sliding,
 * stumbling, death, track changes, fights, hammer use, flying, and UI and scene-switch animations.
 * Callers read these shared fields instead of repeating the literals. Each field's value is
 * exactly its own field name.
 */
using UnityEngine;

/// <summary>
/// Holds no instance data and every member is static, so instances are never needed. Renaming a
/// field does not change the string it holds, which must be edited separately.
/// </summary>
public struct CHARACTER_ANIMATOR_PARAMETER
{
	// 0.0为从跳跃着地动画到滑动动画
	// 1.0为跳跃到下落着地动画
	public static readonly string TJump = "TJump";						// 跳跃 0 或 1
	/// <summary>
	/// Being static readonly rather than const, these values are set once at type initialization
	/// and read at run time instead of being copied into calling code at compile time.
	/// </summary>
	public static readonly string TSlide = "TSlide";					// 滑走
	public static readonly string BJump2Slide = "BJump2Slide";			// 二段跳或跳跃取消之后跳转到滑动
	public static readonly string BOnLand = "BOnLand";					// 跳跃落下状态中，在地面上
	public static readonly string TIdle2Run = "TIdle2Run";				// 站立到巡航
	
	public static readonly string TRevive = "TRevive";					// 重生技能
	public static readonly string TForceIdle = "TForceIdle";			// 强行待机
	public static readonly string TStartAnim = "TStartAnim";			// 开始动画

	public static readonly string TStumble = "TStumble";				// 绊倒
	
	public static readonly string BBossing = "BBossing";				// 是否BOSS
	
	public static readonly string BJumpOnLand = "BJumpOnLand";			// 是否着地可跳
	
	public static readonly string BDeath = "BDeath";					// 死亡布尔类型动画
	public static readonly string DeathThresholds = "DeathThresholds";	// 死亡类型
	public static readonly string TDeath = "TDeath";					// 死亡
	
	public static readonly string RunningBlendThresholds = "RunningBlendThresholds";	// 跑步动画阈值

	public static readonly string TrackThresholds = "TrackThresholds";	// 通过赛跑数值判断动画播放层数，表演昨晚胜负后，不改变动画进度，停留在结束动画状态
	
	public static readonly string IdleThresholds = "IdleThresholds";	// 等待动画选择

	public static readonly string FightThresholds = "FightThresholds";	// 进攻与胜负决定动画播放阈值值

	public static readonly string StumbleThresholds = "StumbleThresholds";	// 绊倒动画阈值
	
	public static readonly string ChangeTrackThresholds = "ChangeTrackThresholds";		// 转向动画类型
	
	public static readonly string JumpThresholds = "JumpThresholds";					// 跳跃动画阈值
	
	public static readonly string TChangeTrack = "TChangeTrack";						// 转向动画

	public static readonly string ClickAttackBossNum = "ClickAttackBossNum";			// 障碍点击次数
	
	public static readonly string SlideThresholds = "SlideThresholds";		// 滑行动画阈值
	
	public static readonly string TMagicFly = "TMagicFly";					// 飘移
	
	public static readonly string TDoubleJump = "TDoubleJump";				// 二段跳
	
	public static readonly string HangTimeThresholds = "HangTimeThresholds";	// 滞空时间（倍率）二段跳和飘移
	
	/// <summary>
	/// Only member with an F prefix, set apart from the T, B and Thresholds names around it.
	/// </summary>
	public static readonly string FJumpHeight = "FJumpHeight";					// 跳跃高度
	
	
	public static readonly string UIAniThresholds = "UIAniThresholds";	// UI动画类型阈值
	public static readonly string TUIAnimation = "TUIAnimation";		// UI动画事件

	public static readonly string SwitchSceneThresholds = "SwitchSceneThresholds";		// 场景转换动画阈值
	
	public static readonly string THammer = "THammer";					// 榔头道具
	/// <summary>
	/// Grouped with THammer and BHammer2Exit; all three share the Hammer stem, so edit them
	/// together.
	/// </summary>
	public static readonly string HammerThresholds = "HammerThresholds";// 使用榔头动画阈值
	public static readonly string BHammer2Exit = "BHammer2Exit";		// 榔头出口

	// 冲刺攻击
	public static readonly string TSpringJump = "TSpringJump";			// 冲刺进攻

	// 烟花庆祝
	public static readonly string TCelebrate = "TCelebrate";			// 胜利烟花

	// 决斗
	public static readonly string TFight = "TFight";					// 战斗
	/// <summary>
	/// Separate string from TFight, so the start and the end of a fight are two different
	/// parameters.
	/// </summary>
	public static readonly string TFightEnd = "TFightEnd";					// 战斗结束
	// 决斗UI动画类型
	public static readonly string UIPVP = "UIPVP";						// UI界面动画播放阈值
	
	// 飞行
	public static readonly string FlyThresholds = "FlyThresholds";		// 飞行动画阈值

	// 吃道具加级别
	public static readonly string UpdateLevel = "UpdateLevel";			// 升级动画播放阈值
}

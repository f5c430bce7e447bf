/*
 * Names the game's events, and the comments give the order of values in BaseEvent.m_objects for
 * events that carry data. Values are implicit from 0, so inserting a member shifts every later
 * number.
 */
using UnityEngine;

/*
 * 此处定义的是游戏内所有需要用到的事件类型
 */
public enum eEventType
{
    /**
     * 参数:
     * BaseEvent.m_objects[0]    float 需要修改的速度
     */
    adjustAnimSpeed,

    /**
     * 参数:
     * BaseEvent.m_objects[0] Vector3--震动幅度
     * BaseEvent.m_objects[1] float--震动速率系数
     * BaseEvent.m_objects[2] float--持续时间系数
     */
    cameraShake,
    cameraPlayAnim,         // 摄像机开始播放动画
    cameraEndAnim,          // 摄像机结束播放动画
    changeInputState,       // 变更输入状态

    /**
     * 参数:
     * BaseEvent.m_objects[0]    Transform 角色位置
     * BaseEvent.m_objects[1]    int 角色当前的血量值
     */
    playerDeath,
    /**
     * 参数:
     * BaseEvent.m_objects[0]    Transform 角色位置
     * BaseEvent.m_objects[1]    int 角色当前的血量值
     */
    playerRevive,

    newGuideTriggerEnd,     //新手引导触发结束
    downExitBtn,            //隐藏退出游戏的按钮
}

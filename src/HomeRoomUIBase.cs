/*
 * Base behaviour for home-scene UI panels. Unity's enable and disable callbacks forward to
 * overridable hooks, and the role controller is read through the home scene manager singleton.
 */
using UnityEngine;

public class HomeRoomUIBase : MonoBehaviour
{
    //获得角色控制器
    public HomeRoleController RoleControl
    {
        get {
            return HomeSceneMgr.instance.RoleControl;
        }
    }

    #region 初始化,关闭

    private void OnEnable()
    {
        DoOnEnable();
    }

    private void OnDisable()
    {
        DoOnDisable();
    }

    protected virtual void DoOnEnable()
    {
    }

    protected virtual void DoOnDisable()
    {
    }
    #endregion

    /// <summary>
    /// 跳过新手指引
    /// </summary>
    public virtual void OnSkipGuide()
    {
    }
}

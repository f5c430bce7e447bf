/*
 * Trigger base whose virtual string hooks let subclasses save and restore their parameters, empty
 * by default.
 */
using UnityEngine;

public class TriggerBase : MonoBehaviour {



    #region 对外接口供路段编辑器和存储参数时调用
    public virtual string GetStringData()
    {
        return string.Empty;
    }
    public virtual void SetStringData(string args)
    { }
    #endregion

}

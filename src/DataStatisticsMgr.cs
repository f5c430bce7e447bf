/*
 * Lazily creates one shared reporter that forwards custom analytics events to
 * DsTrack.MyCustomEventFlow, passing the event type's numeric value and its enum name as strings,
 * plus the parameter's text.
 */
using UnityEngine;

/// <summary>
/// 数据统计管理类
/// </summary>
public class DataStatisticsMgr
{
    #region 属性
    private static DataStatisticsMgr _instance;

    public static DataStatisticsMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DataStatisticsMgr();
            }

            return _instance;
        }
    }

    #endregion

    #region 方法
    /// <summary>
    /// 自定义统计事件
    /// </summary>
    /// <param name="type">DataStatisticsType类型</param>
    /// <param name="param">需要统计的参数</param>		
	public void ReportedData(DataStatisticsType type, object param)
	{
		// param must be non-null, since ToString is called on it directly.
		DsTrack.MyCustomEventFlow (((int)type).ToString (), type.ToString (), param.ToString ());
	}
	
    #endregion
}

/*
 * Fetches recharge rebate rules from the server and answers queries about them by cost id.
 * LoadData or LoadDateNew posts a request, and DelegateRechargeRebate later fills
 * m_arrRechargeRebateData from data.config.awardlist in the reply. The query methods scan that
 * list against ServerTime's current timestamp. The reward lookup only counts an entry while now is
 * inside its start–end window. The two countdown methods use the first entry with a matching cost
 * id whatever its window. While the list is null or empty, every query returns 0 or false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RechargeRebateMgr : PreLoadBase
{
    private static RechargeRebateMgr _instance;
    /// <summary>
    /// Found with FindObjectOfType on first access and cached after that; it stays null if no such
    /// component exists in the loaded scenes.
    /// </summary>
    public static RechargeRebateMgr Instance
    {
        get
        {
            return _instance ?? (_instance = FindObjectOfType(typeof(RechargeRebateMgr)) as RechargeRebateMgr);
        }
    }

    /// <summary>
    /// True when at least one product in ConfigProductInfo.datas has a cost id with a currently
    /// active reward above zero.
    /// </summary>
    public bool IsRechargeRebating
    {
        get
        {
            if (m_arrRechargeRebateData == null || m_arrRechargeRebateData.Count <= 0) return false;

            for (int i = 0; i < ConfigProductInfo.datas.Length; i++)
            {
                if (GetRewardNumByCostId(ConfigProductInfo.datas[i].CostID) > 0)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Both window ends are inclusive. For example, with starttime 1000, endtime 2000 and now 2000
    /// the reward is returned, but at 2001 the result is 0. The first matching entry wins.
    /// </summary>
    public uint GetRewardNumByCostId(int costId)
    {
        if (m_arrRechargeRebateData == null || m_arrRechargeRebateData.Count <= 0) return 0;
        uint curTime = ServerTime.Instance.CurrentTimeStamp;
        for (int i = 0; i < m_arrRechargeRebateData.Count; i++)
        {
            if (curTime >= m_arrRechargeRebateData[i].starttime && curTime <= m_arrRechargeRebateData[i].endtime && m_arrRechargeRebateData[i].costid == costId)
            {
                return m_arrRechargeRebateData[i].rewardnum;
            }
        }

        return 0;
    }

    /// <summary>
    /// Seconds until the first matching entry ends. The uint subtraction wraps and the int cast
    /// turns it back into a negative value once the end has passed: endtime 1000 and now 1010 give
    /// -10.
    /// </summary>
    public int GetRestTimeByCostId(int costId)
    {
        if (m_arrRechargeRebateData == null || m_arrRechargeRebateData.Count <= 0) return 0;
        uint curTime = ServerTime.Instance.CurrentTimeStamp;
        for (int i = 0; i < m_arrRechargeRebateData.Count; i++)
        {
            if (m_arrRechargeRebateData[i].costid == costId)
            {
                return (int)(m_arrRechargeRebateData[i].endtime - curTime);
            }
        }

        return 0;
    }

    /// <summary>
    /// Positive before the first matching entry starts and negative once it has started. This uses
    /// the same wrap-and-cast arithmetic as GetRestTimeByCostId.
    /// </summary>
    public int GetRestTime2Start(int costId)
    {
        if (m_arrRechargeRebateData == null || m_arrRechargeRebateData.Count <= 0) return 0;
        uint curTime = ServerTime.Instance.CurrentTimeStamp;
        for (int i = 0; i < m_arrRechargeRebateData.Count; i++)
        {
            if (m_arrRechargeRebateData[i].costid == costId)
            {
                return (int)(m_arrRechargeRebateData[i].starttime - curTime);
            }
        }

        return 0;
    }



    /// <summary>
    /// Server endpoint for the rebate config; both load methods post it with an empty parameter
    /// table.
    /// </summary>
    string RechargeRebate_Url = "game/getPrivilegeConf"; 
    /// <summary>
    /// Stays null until a successful reply contains an awardlist.
    /// </summary>
    List<RechargeRebateStruct> m_arrRechargeRebateData = null;

    /// <summary>
    /// The request is only sent here, and the data arrives later through DelegateRechargeRebate.
    /// This coroutine can therefore finish before the list is filled.
    /// </summary>
    public override IEnumerator LoadData()
    {
        Hashtable dataHt = new Hashtable();

        DatacontrollerMgr.shareInstance().PostMessage(RechargeRebate_Url,
                                     new DelegatePesponse(DelegateRechargeRebate),
                                     dataHt,
                                     false,
                                     12.0f,
                                     false);

        yield return null;
    }

    /// <summary>
    /// Sends the same request as LoadData, then runs the base class's LoadDateNew.
    /// </summary>
    public override void LoadDateNew()
    {
        Hashtable dataHt = new Hashtable();

        DatacontrollerMgr.shareInstance().PostMessage(RechargeRebate_Url,
                                     new DelegatePesponse(DelegateRechargeRebate),
                                     dataHt,
                                     false,
                                     12.0f,
                                     false);

        base.LoadDateNew();
    }

    /// <summary>
    /// A null reply is logged as an error. An error_code of 0 syncs server time and rebuilds the
    /// list. Code 5001 is logged at normal level as no activity configured, and any other code is
    /// logged as an error.
    /// </summary>
    private void DelegateRechargeRebate(Hashtable ht)
    {
        if (ht == null)
        {
            GlobalConfig.MyDebugLog("got not response from server for rechargeRebate config.", Log_Type.Error);
        }
        else if (int.Parse(ht["error_code"].ToString()) == 0)
        {
            JSONReader reader = new JSONReader();
            // Syncing the server clock keeps the timestamp comparisons in the query methods on
            // server time.
            ServerTime.Instance.checkServerTime(ht["server_time"].ToString());

            if (ht["data"] != null && ((Hashtable)ht["data"]) != null)
            {
                Hashtable mData = (Hashtable)ht["data"];

                Hashtable mConfig = (Hashtable)mData["config"];
                if (mConfig != null)
                {
                    ArrayList mRechargeRebateArr = (ArrayList)mConfig["awardlist"];

                    if (mRechargeRebateArr != null)
                    {
                        // The old entries are cleared only once an awardlist is present, so a
                        // reply without config or awardlist keeps the previous rules.
                        if (m_arrRechargeRebateData == null)
                            m_arrRechargeRebateData = new List<RechargeRebateStruct>();
                        else
                            m_arrRechargeRebateData.Clear();

                        ArrayList mArr = (ArrayList)reader.GetArrayFromRawArrayWithType(mRechargeRebateArr, typeof(RechargeRebateStruct));

                        if (mArr != null && mArr.Count > 0)
                        {
                            // Null entries from the parsed array are skipped rather than stored.
                            foreach (RechargeRebateStruct rebate in mArr)
                            {
                                if (rebate != null)
                                {
                                    m_arrRechargeRebateData.Add(rebate);
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            string errorCode = ht["error_code"].ToString();
            if (errorCode == "5001")
            {
                GlobalConfig.MyDebugLog("没有配置活动",Log_Type.Normal);
            }
            else
            {
                GlobalConfig.MyDebugLog("got response from server for rechargeRebate config with error_code : " + ht["error_code"].ToString(),Log_Type.Error);
            }
        }
    }

}

/*
 * One rebate rule: reward amount for a cost id, valid between starttime and endtime inclusive.
 */
using UnityEngine;

public class RechargeRebateStruct : IBaseDataObject
{
    public RechargeRebateStruct()
    {}

    public uint costid { get; set; }

    public uint rewardnum { get; set; }

    public uint starttime { get; set; }

    public uint endtime { get; set; }
}

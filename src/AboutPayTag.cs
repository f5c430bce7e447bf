/*
 * Names payment-related tags, numbered implicitly from PayTag_null = 0, so inserting a member
 * shifts every later value.
 */
using UnityEngine;

public enum AboutPayTag
{
    PayTag_null,
    
    //微信支付首次启动
    PayTag_WeiXin_Install,
    
    PayTag_WeiXin_Used,
	
	PayTag_SIM_Exist,
	
	PayTag_ThirdPay_Used,

    PayTag_ZhiFuBao_Used,
    
    PayTag_ZhiFuBao_Speedy,

    PayTag_WeiXin_SDKOpen,
    
    PayTag_ZhiFuBao_SDKOpen,

    PayTag_SDK_ForceUse,

}

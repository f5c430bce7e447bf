/// <summary>
/// 商店物品类型 决定数据显示和操作
/// </summary>
public enum eShopDataState
{
    /// <summary>
    /// Values are implicit from 0 here, so declaration order fixes each number.
    /// </summary>
    eShopDataState_Nor,
    eShopDataState_Bean,//金豆
    eShopDataState_Diamond,//钻石
    eShopDataState_Item,//道具
    eShopDataState_SuperGift,//超值礼包
}

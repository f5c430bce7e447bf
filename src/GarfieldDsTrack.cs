/*
 * The game's analytics tracker: custom events, item flows and money flows go to the SDK's data
 * log through HSDKManager. Positive counts and changes are gains, negative ones losses.
 */
public class GarfieldDsTrack
{
    public static void CustomEventFlow(string eventId, string eventParam, string eventParamValue = "", string extStr1 = "")
    {
        HSDKManager.DlogCustomEventFlow(eventId, eventParam, eventParamValue, extStr1);
    }

    public static void ItemFlow(int itemType, int itemId, int afterCount, int count, FlowReason reason)
    {
        HSDKManager.DlogItemFlow(itemType, itemId, afterCount, count, (int)reason, 0, count >= 0 ? 1 : 0, string.Empty);
    }

    public static void MoneyFlow(long afterMoney, int money, FlowReason reason, int moneyType)
    {
        HSDKManager.DlogMoneyFlow(0, moneyType, money, (int)afterMoney, money >= 0 ? 1 : 0, (int)reason, 0, string.Empty);
    }
}

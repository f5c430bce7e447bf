/*
 * The rules the pushed offers share: whether a spend needs the player's second confirmation, taken
 * from the pop-up gift settings (ConfigPopGift.TwoConfirm, "0" turns it off; with no settings the
 * confirmation is asked), and whether the newcomer discount package is on show.
 */
public class PushGiftManager
{
    private static PushGiftManager s_instance;

    public static PushGiftManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new PushGiftManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Whether the newcomer discount package is shown in the shop; off until set.
    /// </summary>
    public bool ShowDiscountPackage { get; set; }

    /// <summary>
    /// Whether buying the product (or spending the item) with this id asks the player to confirm
    /// the price first.
    /// </summary>
    public bool ShouldShowConfirmDialogByProductId(int productId)
    {
        if (ConfigPopGift.configPopGiftData == null || ConfigPopGift.configPopGiftData.Count == 0)
        {
            return true;
        }
        ConfigPopGift popGift = ConfigPopGift.configPopGiftData[0];
        return popGift == null || popGift.TwoConfirm != "0";
    }
}

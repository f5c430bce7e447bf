/// <summary>
/// Shop and gift-pack categories are implicitly numbered from 0 in declaration order. DiamondShop
/// is 0, and the last member, QiangLiGift, is 31.
/// </summary>
public enum SHOP_TYPE
{
    DiamondShop,
    GoldShop,
    GiftBagShop,
    RebornPrivilege,//复活特权
    DoubleCoin,
    BigPreferentialGift,
    BigCharacterGift,
    BigPetGift,
    BigPropsGift,
    BigNoviceGift,
    DiamondMember,
    GoldMember,
    SuperFunGift,
    SuperGift,
    CheapGift,
    ThankGift,
    LimitedGift,
    PlayerFreeGiftBag,
    BigGoldGift,
    BigDiamondGift,
    FestivalGift,
    FirstChargeGift,
    ClassicalGift,
    /// <summary>
    /// MiaoShaGift is 23, and each later member steps up by one to 31.
    /// </summary>
    MiaoShaGift,   //秒杀礼包
    FuLiGift,      //福利礼包
    ChangWanGift,  //畅玩礼包
    HaoHuaGift,    //豪华礼包
    ZhenHanGift,   //振寒礼包
    QuWeiGift,     //趣味礼包
    ChaoJiTeQuan,  //超级特权
    YouHuiGift,    //优惠礼包
    QiangLiGift,   //强力礼包
}

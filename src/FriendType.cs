/// <summary>
/// Values 0 to 3 are explicit. eFriend is the default.
/// </summary>
public enum FriendType
{
    //好友
    eFriend = 0,
    //陌生人
    eStranger = 1,
    //邀请列表
    eInvited = 2,
    //搜索列表结果
    eSeachResult = 3,
}

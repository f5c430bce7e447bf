/*
 * Talks to the server about four purchasable privileges (gold, diamond, double gold, free revive)
 * and maps shop, product, gift and item config ids to them. GetPrivilegeList requests their state,
 * and its callback writes status, deadline and last-reward time into GDM.GameData, saves it, and
 * then requests the gift popup config. BuyPrivilegeOrGetRwd posts a buy or reward claim for one
 * privilege and reports the outcome through a callback. The Parse helpers resolve a shop or gift
 * id through product and reward config down to a single item type, and
 * HaveBoughtProductAsPrivilege answers from the flags stored in GDM.GameData.
 */
using System;
using System.Collections;
using UnityEngine;

public class PrivilegeNetworkMgr {

    public PrivilegeNetworkMgr() { }
    /// <summary>
    /// The class has no fields, so callers share this one instance.
    /// </summary>
    public static readonly PrivilegeNetworkMgr Instance = new PrivilegeNetworkMgr();

    public void GetPrivilegeList() {
        var sendData = new Hashtable();
        // Sends an empty body; the reply is handled in DelegateGetPrivilegeList.
        DatacontrollerMgr.shareInstance().PostMessage("game/getPrivilegeList", DelegateGetPrivilegeList, sendData);
    }

    private void DelegateGetPrivilegeList(Hashtable ht) {
        if (ht == null) {
            GlobalConfig.MyDebugLog("got not response from server for server config.", Log_Type.Error);
        } else {
            // Each of the four keys under data is optional and handled on its own; GameData is
            // saved once, after every present key is applied, and only when data is a non-null
            // table.
            if (int.Parse(ht["error_code"].ToString()) == 0) {
                var str = ht["server_time"].ToString();
                ServerTime.Instance.checkServerTime(str);

                // fetch data
                if (ht["data"] != null) {
                    var privilegeData = (Hashtable)ht["data"];
                    if (privilegeData != null) {
                        var privilege = (Hashtable)privilegeData["gold"];
                        if (privilege != null) {
                            HandlePrivilegeData(GameEnum.PrivilegeType.Gold, privilege);
                        }
                        privilege = (Hashtable)privilegeData["diamond"];
                        if (privilege != null) {
                            HandlePrivilegeData(GameEnum.PrivilegeType.Diamond, privilege);

                        }
                        privilege = (Hashtable)privilegeData["doubleGold"];
                        if (privilege != null) {
                            HandlePrivilegeData(GameEnum.PrivilegeType.ResultDoubleGold, privilege);
                        }
                        privilege = (Hashtable)privilegeData["freeRevive"];
                        if (privilege != null) {
                            HandlePrivilegeData(GameEnum.PrivilegeType.FreeRevive, privilege);
                        }
                        GDM.GameData.Save();
                    }
                }
            } else {
                GlobalConfig.MyDebugLog("got response from server for server config with error_code : " + ht["error_code"], Log_Type.Error);
            }
        }
        // Runs on every path that reaches here, including a missing response or an error code, so
        // the gift popup config request always follows the privilege request.
        GiftPopConfMgr.Instance.GetConfig();
    }

    private void HandlePrivilegeData(GameEnum.PrivilegeType type, Hashtable ht) {
        if (ht == null)
            return;
        // Only the exact string "1" counts as owned. A timestamp that fails to parse stays 0
        // before Utils.GetTime converts it, and both results are cast to int.
        bool status = ht["status"].ToString().Equals("1");
        long endTime = 0;
        long.TryParse(ht["endTime"].ToString(), out endTime);
        long lastTime = 0;
        long.TryParse(ht["lastRewardTime"].ToString(), out lastTime);
        var endUtcTimeInMilliSeconds = (int)Utils.GetTime(endTime);
        var lastRwdTime = (int)Utils.GetTime(lastTime);
        // Gold and Diamond also store a deadline and last reward time; ResultDoubleGold and
        // FreeRevive store only the status.
        switch (type) {
            case GameEnum.PrivilegeType.Gold:
                GDM.GameData.isBuyGetGold = status;
                GDM.GameData.getGoldPrivilegeDeadline = endUtcTimeInMilliSeconds;
                GDM.GameData.lastGetGoldTime = lastRwdTime;
                break;
            case GameEnum.PrivilegeType.Diamond:
                GDM.GameData.isBuyGetDiamond = status;
                GDM.GameData.getDiamondPrivilegeDeadline = endUtcTimeInMilliSeconds;
                GDM.GameData.lastGetDiamondTime = lastRwdTime;
                break;
            case GameEnum.PrivilegeType.ResultDoubleGold:
                GDM.GameData.isBuyResultDoubleGold = status;
                break;
            case GameEnum.PrivilegeType.FreeRevive:
                GDM.GameData.isBuyFreeRevive = status;
                break;
            default:
                break;
        }
    }

    public void BuyPrivilegeOrGetRwd(GameEnum.PrivilegeUploadType type, GameEnum.PrivilegeType idType, Action<bool> cb) {
        // When offline with the UI ready, a dialog is shown and cb is never called; when offline
        // before the UI is ready, the request still goes out.
        if (!NetworkUtils.NetworkAvailable() && DatacontrollerMgr.shareInstance().IsUIReady) {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定");
            return;
        }
        var svrPrivilege = ParsePrivilegeType2SvrCode(idType);
        // A privilege type with no server code fails at once through cb(false), without a request.
        if (string.IsNullOrEmpty(svrPrivilege)) {
            NetworkUtils.SafeCB(cb, false);
            return;
        }
        var sendData = new Hashtable();
        // type is the upload type's integer value as text; privilege is the server code such as
        // "gold".
        sendData.Add("type", ((int)type).ToString());
        sendData.Add("privilege", svrPrivilege);
        DatacontrollerMgr.shareInstance().PostMessage("game/setPrivilege", ht => {
            if (ht == null) {
                GlobalConfig.MyDebugLog("got not response from server for server config.", Log_Type.Error);
            } else {
                // cb is called only when error_code is 0: true if msg is exactly "success",
                // otherwise false. On a missing response or a nonzero code it is not called, and a
                // nonzero code is shown to the player through NetworkUtils.ShowErrorMsg.
                var serverMsg = int.Parse(ht["error_code"].ToString());
                if (serverMsg == 0) {
                    var str = ht["server_time"].ToString();
                    ServerTime.Instance.checkServerTime(str);
                    if (ht["msg"].ToString() == "success") {
                        cb(true);
                    }
                    else {
                        cb(false);
                    }
                } else {
                    NetworkUtils.ShowErrorMsg(serverMsg);
                    GlobalConfig.MyDebugLog("got response from server for server config with error_code : " + ht["error_code"], Log_Type.Error);
                }
            }
        }, sendData);

    }

    private static string ParseID2PrivilegeSvrCode(GameEnum.PrivilegeIDType idType, int id) {
        // Goods ids resolve through the shop config and any other id type through the gift popup
        // config; the result uses the same strings as ParsePrivilegeType2SvrCode.
        var parsedType = idType == GameEnum.PrivilegeIDType.Goods ? ParseGoodsID2PrivilegeType(id) : ParseGiftID2PrivilegeType(id);
        switch (parsedType) {
            case GameEnum.PrivilegeType.Diamond:
                return "diamond";
            case GameEnum.PrivilegeType.Gold:
                return "gold";
            case GameEnum.PrivilegeType.ResultDoubleGold:
                return "doubleGold";
            case GameEnum.PrivilegeType.FreeRevive:
                return "freeRevive";
            default:
                return string.Empty;
        }
    }

    private static string ParsePrivilegeType2SvrCode(GameEnum.PrivilegeType type) {
        switch (type) {
            case GameEnum.PrivilegeType.Diamond:
                return "diamond";
            case GameEnum.PrivilegeType.Gold:
                return "gold";
            case GameEnum.PrivilegeType.ResultDoubleGold:
                return "doubleGold";
            case GameEnum.PrivilegeType.FreeRevive:
                return "freeRevive";
            default:
                return string.Empty;
        }
    }

    public static GameEnum.PrivilegeType ParseGoodsID2PrivilegeType(int goodsID) {
        var config = ConfigShop.GetByKey(goodsID);
        if (config == null)
            return GameEnum.PrivilegeType.None;
        // The shop entry's CodeIndex is used as the product id.
        return ParseProductID2PrivilegeType(config.CodeIndex);
    }

    public static GameEnum.PrivilegeType ParseProductID2PrivilegeType(int productId) {
        var config = ConfigProductInfo.GetByKey(productId);
        if (config == null)
            return GameEnum.PrivilegeType.None;

        var cfgReward = ConfigReward.GetByKey(config.RewardID);
        if (cfgReward == null)
            return GameEnum.PrivilegeType.None;
        // Only a reward with a single goods entry that parses and exists in ConfigItem.map maps to
        // a privilege; "101;102" gives None.
        var lst = cfgReward.GoodsId.Split(';');
        var itemId = 0;
        int itemType = 0;
        if (lst.Length == 1 && int.TryParse(lst[0], out itemId) && ConfigItem.map.ContainsKey(itemId)) {
            itemType = ConfigItem.map[itemId].ItemType;
            return ParseItemType2PrivilegeType((PLAYER_ITEM_TYPE)itemType);
        }
        return GameEnum.PrivilegeType.None;
    }

    public static GameEnum.PrivilegeType ParseItemType2PrivilegeType(PLAYER_ITEM_TYPE itemType) {
        // Only these four item type values map to privileges; every other value gives None.
        switch ((int)itemType) {
            case 1011:
                return GameEnum.PrivilegeType.FreeRevive;
            case 1013:
                return GameEnum.PrivilegeType.Gold;
            case 1010:
                return GameEnum.PrivilegeType.ResultDoubleGold;
            case 1012:
                return GameEnum.PrivilegeType.Diamond;
            default:
                return GameEnum.PrivilegeType.None;
        }
    }

    static private GameEnum.PrivilegeType ParseGiftID2PrivilegeType(int giftID) {
        var config = GiftPopConfMgr.Instance.GetConfigGiftData(giftID.ToString());
        var productId = 0;
        if (config == null)
            return GameEnum.PrivilegeType.None;
        // A ProductId that is not a number falls back to product id 0.
        return ParseProductID2PrivilegeType(!int.TryParse(config.ProductId, out productId) ? 0 : productId);
    }

    static private GameEnum.PrivilegeType ParseStringPrivilegeType2Enum(string privilegeType) {
        // Inverse of ParsePrivilegeType2SvrCode; any unknown string gives None.
        switch (privilegeType) {
            case "diamond":
                return GameEnum.PrivilegeType.Diamond;
            case "gold":
                return GameEnum.PrivilegeType.Gold;
            case "doubleGold":
                return GameEnum.PrivilegeType.ResultDoubleGold;
            case "freeRevive":
                return GameEnum.PrivilegeType.FreeRevive;
            default:
                return GameEnum.PrivilegeType.None;
        }
    }

    public bool HaveBoughtProductAsPrivilege(int productId) {
        // No request is made: the answer comes from the flags in GDM.GameData that
        // HandlePrivilegeData sets, so a product that maps to no privilege is always false.
        var type = ParseProductID2PrivilegeType(productId);
        if (GameEnum.PrivilegeType.None == type)
            return false;

        switch (type) {
            case GameEnum.PrivilegeType.Gold:
                return GDM.GameData.isBuyGetGold;
            case GameEnum.PrivilegeType.Diamond:
                return GDM.GameData.isBuyGetDiamond;
            case GameEnum.PrivilegeType.ResultDoubleGold:
                return GDM.GameData.isBuyResultDoubleGold;
            case GameEnum.PrivilegeType.FreeRevive:
                return GDM.GameData.isBuyFreeRevive;
            default:
                return false;
        }
    }
}

/*
 * The client's fixed texts for the ids in UnityEngine.StringID (dialog titles, buttons, nickname
 * errors, sign-in notices). An id with no text gives an empty string.
 */
using UnityEngine;

public class StringsUtils
{
    public static string GetString(StringID id)
    {
        switch (id)
        {
            case StringID.ALREADYSIGN:
                return "今天已经签到过了！";
            case StringID.NOTTOTIMESIGN:
                return "还没到签到时间！";
            case StringID.NICKNAMETOOLONG:
                return "昵称太长了！";
            case StringID.DIRTYWORD:
                return "昵称包含敏感词！";
            case StringID.SURE:
                return "确定";
            case StringID.NO:
                return "否";
            case StringID.YES:
                return "是";
            case StringID.TIPS:
                return GameLocalization.TipsTitle;
            case StringID.NICKNAMECANNOTBENULL:
                return "昵称不能为空！";
            default:
                return string.Empty;
        }
    }
}

/// <summary>
/// Bundles a result, message, error code and server time, all as private fields.
/// </summary>
public struct BaseResponses
{
    private int             nRet;
    private string     strMsg;
    private int             nErrorCode;     // 错误码
    private ulong       tServerTime;    //服务器时间
}

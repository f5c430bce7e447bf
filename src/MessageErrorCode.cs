/// <summary>
/// error_code values of the mail and CDKey replies. 500 is the code GameErrorCode.EmailErrorCode500
/// names for a mail that can no longer be fetched; the server answers with the same numbers.
/// </summary>
public enum MessageErrorCode
{
    MessageSuccess = 0,
    MessageEmailNotExistConfig = 500,
    MessageEmailListIsEmpty = 501,
    MessageUseCDKeyError = 601,
    MessageUseCDKeyIsUsed = 602,
    MessageUseCDKeyIsTimeOut = 603,
}

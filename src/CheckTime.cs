/*
 * Keeps the game clock on the server's: updateTime, called once the login succeeds, asks the
 * server for its time again, so that ServerTime follows it from then on.
 */
public class CheckTime
{
    public static void updateTime()
    {
        ServerTime.Instance.SynServerTime();
    }
}

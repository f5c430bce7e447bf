/*
 * One prize of a mail: prize_count of item prize_id. EmailItem builds these from a mail's two
 * prize lists, and "message/recv" answers with a list of them for the prizes the claim gave.
 */
public class RecvEmailData : IBaseDataObject
{
    public int prize_id { get; set; }
    public int prize_count { get; set; }
}

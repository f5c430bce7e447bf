/*
 * One mail or notice of the list that "message/list" answers with, filled by JSONReader from the
 * reply's fields. mail_type 2 is a notice (text only); any other type is a mail whose prizes are
 * the two ';'-separated lists prize_count and prize_id, paired by position. leave_time is the
 * number of seconds the mail has left. index is not sent by the server: EmailDataMgr sets it to the
 * mail's position in the list, which is also the position of its row in EmailUI.
 */
public class EmailData : IBaseDataObject
{
    public int id { get; set; }
    public int mail_type { get; set; }
    public string title { get; set; }
    public string content { get; set; }
    public int leave_time { get; set; }
    public string prize_count { get; set; }
    public string prize_id { get; set; }
    public int index { get; set; }
}

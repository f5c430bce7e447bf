/*
 * One order in the server's answer to the missed-order check: success and status are both 0 when
 * the payment went through and the items are still to be given.
 */
public class CheckOrderDataStruct
{
    public string orderId;
    public int success;
    public int status;
}

/*
 * An order that the store has taken but the game server has not yet confirmed. SkyNetSDKController
 * keeps the open orders in PlayerPrefs as JSON (GetHT gives one order's fields) and drops an order
 * once it is confirmed; an order equals the id of the product it is for.
 */
using System.Collections;
using System.Collections.Generic;

public class PurchaseOrder
{
    public string orderId;
    public string featureID;
    public int checkedCount;

    public PurchaseOrder(string orderId, string featureID)
    {
        this.orderId = orderId;
        this.featureID = featureID;
        this.checkedCount = 0;
    }

    public PurchaseOrder(Dictionary<string, object> data)
    {
        object value;
        if (data == null)
        {
            return;
        }
        if (data.TryGetValue("orderId", out value) && value != null)
        {
            orderId = value.ToString();
        }
        if (data.TryGetValue("featureID", out value) && value != null)
        {
            featureID = value.ToString();
        }
        if (data.TryGetValue("checkedCount", out value) && value != null)
        {
            checkedCount = System.Convert.ToInt32(value);
        }
    }

    public Hashtable GetHT()
    {
        Hashtable ht = new Hashtable();
        ht.Add("orderId", orderId);
        ht.Add("featureID", featureID);
        ht.Add("checkedCount", checkedCount);
        return ht;
    }

    public override bool Equals(object obj)
    {
        string productId = obj as string;
        if (productId != null)
        {
            return productId == featureID;
        }
        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return featureID == null ? 0 : featureID.GetHashCode();
    }
}

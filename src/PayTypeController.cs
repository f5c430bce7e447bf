/*
 * Chooses the payment method id when the SDK reports its predicted payment. Single quotes in the
 * JSON are replaced with double quotes and method_id is read. An id other than 37, 26, 32 or 7 is
 * replaced by one chosen from the SIM card type.
 */
using MiniJSON;
using System;
using System.Collections.Generic;

public class PayTypeController : ISingleton<PayTypeController>
{
	public static string PayType;

	void Awake()
	{
        // Removing the handler before adding it keeps it from being subscribed twice if Awake runs
        // again.
        SkyNetSDKController.OnGetPredictPaymentSuccessEvent -= OnGetPredictPaymentSuccessEvent;
        SkyNetSDKController.OnGetPredictPaymentSuccessEvent += OnGetPredictPaymentSuccessEvent;
	}

    public void OnGetPredictPaymentSuccessEvent(string param)
    {
        PayType = string.Empty;
        if (!string.IsNullOrEmpty(param))
        {
			try
			{
				param = param.Replace('\'','\"');
		        var data = MiniJSON.Json.Deserialize(param) as Dictionary<string,object>;
		        // Input that is not a JSON object leaves data null; the exception that follows is
		        // caught, and PayType stays empty for the fallback.
		        if (data.ContainsKey("method_id"))
		        {
		            PayType = data["method_id"].ToString();
		        }
		    }catch(Exception e)
		    {
                UnityEngine.Debug.Log("OnGetPredictPayment exception:" + e.Message);
		    }
        }

        int cardType = SkyNet.GetSimCardType();

        if (PayType != "37" && PayType != "26" && PayType != "32" && PayType != "7")
        {
            // Fallback: SIM type 1 gives 37, type 2 gives 32, type 3 gives 7, and any other type
            // keeps 37.
            PayType = "37";
            switch (cardType)
            {
                case 1:
                    PayType = "37";
                    break;
                case 2:
                    PayType = "32";
                    break;
                case 3:
                    PayType = "7";
                    break;
                default:
                    break;
            }
        }
    }
}

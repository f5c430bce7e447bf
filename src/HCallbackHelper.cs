/*
 * Matches asynchronous responses to stored C# callbacks. AddCallbackObjectToCallbackDictionary
 * stores a callback under a new numeric string key. HandleCallbacks later receives JSON carrying
 * that key and a response, invokes the callback once and removes it. A callback added with a
 * timeout also gets an expiry entry; once that time passes, CheckTimeOut fails it with an error if
 * it is still pending. All of this state is static and shared.
 */
using UnityEngine;
using System.Collections.Generic;
public class HCallbackHelper
{
    // keep track of timed out callbacks
    static List<TimeoutCallback> _timeoutCallbacks = new List<TimeoutCallback>();

    // keep track of native function callbacks
    static Dictionary<string, object> callbackDictionary = new Dictionary<string, object>();

    /// <summary>
    /// Next key; it starts at 1 and only grows, so keys are "1", "2" and so on in call order.
    /// </summary>
    static int id = 1;

    public struct TimeoutCallback
    {
        public string id;
        /// <summary>
        /// Expiry in Time.time seconds, which is scaled game time.
        /// </summary>
        public float timeoutTime;
    }

    public static string AddCallbackObjectToCallbackDictionary(BFCallback callback, int timeout = 0)
    {
        string callbackKey = System.Convert.ToString(id);
        id++;
        callbackDictionary.Add(callbackKey, callback);

        // A zero or negative timeout adds no expiry entry, so the callback waits until it is
        // answered or removed. Example: with Time.time at 10 and a timeout of 5, it expires once
        // Time.time exceeds 15.
        if (timeout > 0)
        {
            TimeoutCallback t = new TimeoutCallback();
            t.id = callbackKey;
            t.timeoutTime = Time.time + timeout;
            _timeoutCallbacks.Add(t);
        }
        return callbackKey;
    }

    public static void CheckTimeOut()
    {
        if (_timeoutCallbacks.Count <= 0)
        {
            return;
        }
        float t = Time.time;
        // Walks backward so RemoveAt does not shift entries that have not been visited yet.
        for (int i = _timeoutCallbacks.Count - 1; i >= 0; --i)
        {
            if (t > _timeoutCallbacks[i].timeoutTime)
            {
                // A callback that was already answered or removed has no dictionary entry, so its
                // expiry entry is dropped without a call.
                if (callbackDictionary.ContainsKey(_timeoutCallbacks[i].id))
                {
                    BFCallback callbackObject = (BFCallback)callbackDictionary[_timeoutCallbacks[i].id];
                    if (callbackObject != null)
                    {
                        callbackObject.Invoke(new Dictionary<string, object>(){
                        { HSDKFlag.MSG_STATUS_KEY, HSDKFlag.MSG_STATUS_ERROR },
                        { HSDKFlag.MSG_REASON_KEY, HSDKFlag.MSG_REASON_TIMEOUT }
                    });
                    }
                    callbackDictionary.Remove(_timeoutCallbacks[i].id);
                }
                _timeoutCallbacks.RemoveAt(i);
            }
        }

    }

    public static void HandleCallbacks(string dataJson)
    {
        Dictionary<string, object> arguments = MiniJSON.Json.Deserialize(dataJson) as Dictionary<string, object>;

        // Expects a JSON object with "callbackKey" and a "response" object; a response of another
        // type throws into the catch below.
        if (arguments.ContainsKey("callbackKey"))
        {
            try
            {
                string callbackKey = arguments["callbackKey"].ToString();
                Dictionary<string, object> responseObject = (Dictionary<string, object>)arguments["response"];
                if (callbackDictionary.ContainsKey(callbackKey))
                {
                    BFCallback callbackObject = (BFCallback)callbackDictionary[callbackKey];
                    if (callbackObject != null)
                    {

                        callbackObject((Dictionary<string, object>)arguments["response"]);
                    }

                    // If the callback throws, this removal is skipped and the key stays
                    // registered.
                    callbackDictionary.Remove(callbackKey);
                }
                else
                {
                    Debug.LogError("No callbackKey: {" + callbackKey + "} found in callbackDictionary");
                }
            }
            catch (System.Exception e)
            {
                if (arguments.ContainsKey("response") && arguments["response"] != null)
                    Debug.LogError("Type = " + arguments["response"].GetType() + "        Exception while attempting ZDK callback: " + e.Message);
                else
                    Debug.LogError("Type = null       Exception while attempting ZDK callback: " + e.Message);
            }
        }
        else
        {
            Debug.LogError("HandleCallbacks has no callbackKey");
        }
    }

    public static BFCallback GetCallbackObjectFromCallbackDictionary(string callbackKey)
    {
        // This is a lookup only; the entry stays until HandleCallbacks, a timeout or
        // RemoveCallbackObjectFromCallbackDictionary removes it.
        if (!string.IsNullOrEmpty(callbackKey) && callbackDictionary.ContainsKey(callbackKey))
        {
            return (BFCallback)callbackDictionary[callbackKey];
        }
        else
            return null;
    }

    public static void RemoveCallbackObjectFromCallbackDictionary(string callbackKey)
    {
        // Leaves any expiry entry in place; CheckTimeOut later drops it without invoking anything.
        if (!string.IsNullOrEmpty(callbackKey) && callbackDictionary.ContainsKey(callbackKey))
        {
            callbackDictionary.Remove(callbackKey);
        }
    }
}

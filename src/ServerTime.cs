/*
 * Gives a current Unix-second timestamp that follows the server clock once synced. SynServerTime
 * posts a request, and the callback passes server_time to checkServerTime. That stores the value
 * and a base offset, then raises OnChange. Before sync, CurrentTimeStamp falls back to the device
 * clock.
 */
using System;
using System.Collections;
using UnityEngine;

public class ServerTime
{
	private static ServerTime instance = null;

	private string url = "common/servertime";
	/// <summary>
	/// Zero means not synced, and Syned tests for a positive value.
	/// </summary>
	private VarLong sysTime = new VarLong(0);

	/// <summary>
	/// Server seconds minus the whole seconds since app start, taken at sync.
	/// </summary>
	private uint baseTimeStamp;

	public ServerTime(){}

	public static ServerTime Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ServerTime();
			}
			return instance;
		}
	}

	public long SysTime
	{
		get{ return this.sysTime.Value; }
	}

	public uint CurrentTimeStamp
	{
		get { 
			if (!Syned) {
				DateTime current = DateTime.Now;
				return Utils.ConvertDateTimeInt(current);
			} else {
				// Example: server 1000000 at realtime 30.4 gives base 999970; at realtime 90.9
				// this returns 999970+90 = 1000060.
				return (uint)(baseTimeStamp + (long)UnityEngine.Time.realtimeSinceStartup);
			}
		}
	}

	public bool Syned
	{
		get { return this.sysTime.Value > 0; }
	}

	public void SynServerTime()
	{
		Hashtable requestBody = new Hashtable();
		requestBody.Add("plat_id", GlobalConfig.GetPlatformId);
		DatacontrollerMgr.shareInstance().PostMessage(url, callback, requestBody, true, 12f, false);	
	}

	private void callback(Hashtable ht)
	{
		if (ht == null)
		{
			GlobalConfig.MyDebugLog("无网络", Log_Type.Error);
			return;
		}

		int error = int.Parse(ht["error_code"].ToString());
		if (error != 0)
		{
			GlobalConfig.MyDebugLog("请求服务器时间 error_code:" + error, Log_Type.Error);
		}
		else
		{
			checkServerTime( ht["server_time"].ToString() );
		}
	}

	public Action OnChange;

	public void checkServerTime( string shiJianChuo )
	{
		// long.Parse throws on non-numeric text, so a bad value leaves the previous sync in place.
		this.sysTime.Value = long.Parse( shiJianChuo );
		baseTimeStamp = (uint)(sysTime.Value - Mathf.FloorToInt(UnityEngine.Time.realtimeSinceStartup));	
		// Subscribers are notified on every successful sync, not only the first.
		if( OnChange != null )
		{
			OnChange();
		}
	}
}

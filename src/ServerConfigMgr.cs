/*
 * Loads shop and gift configuration during preload, sends the privilege, email and server-time
 * requests, and keeps a local cache. LoadDateNew first applies the cached file, then asks the
 * server for fresh data. The request carries saved_key, which both the cache and each response
 * refresh. A server response rebuilds the ConfigShop tables, registers gifts, saves both, takes
 * the feature switches (SwitchConfig), and rewrites the cache file when entries arrived; the
 * preload step is done once that reply has been handled. ThirdPaymentMgr.m_isConfigShopNull
 * records whether any shop data ended up available.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class ServerConfigMgr : PreLoadBase
{
	private const string SaveFilePath = "ServerConfig.txt";

	// privates
	private static ServerConfigMgr _instance;
	/// <summary>
	/// Stops a second request while one is pending. It is cleared at the end of the response
	/// handler.
	/// </summary>
	private bool isDownloading = false;

	/// <summary>
	/// Comes from the cache file or the last response. It is sent back with each download and
	/// written out by Serialize.
	/// </summary>
	private string saved_key;
	private string ServerConfig_Url = "common/prop";

	public static ServerConfigMgr Instance
	{
		get
		{
			// Falls back to a scene search the first time, then keeps the found instance.
			return _instance ?? (_instance = FindObjectOfType(typeof(ServerConfigMgr)) as ServerConfigMgr);
		}
	}

	public override IEnumerator LoadData()
	{
		yield return null;
	}

	public override void LoadDateNew() {
		
		PrivilegeNetworkMgr.Instance.GetPrivilegeList ();
		EmailNetwork.s_Instance.RequestEmailNumber (null);
		ServerTime.Instance.SynServerTime ();
		// With local config on, neither the cache nor the server is used.
		if (!GlobalConfig.m_bUseLocalConfig) {
			Deserialize ();
			if (GlobalConfig.m_bIsUseServerURLConfig) {
				DownloadNow ();
			} else {
				ThirdPaymentMgr.m_isConfigShopNull = true;
			}
		}
		// The base call runs after the requests have been sent.
		base.LoadDateNew();
	}

	public void Deserialize()
	{
		string saveFilePath = GetFullSaveFilePath(SaveFilePath);
		if (!File.Exists(saveFilePath))
		{
			GlobalConfig.MyDebugLog("No ServerConfig exists at: " + saveFilePath);
			return;
		}
		GlobalConfig.MyDebugLog("Reading ServerConfig from: " + saveFilePath);

		Hashtable ht = null;
		try
		{
			using (StreamReader sr = File.OpenText(saveFilePath))
			{
				string fileContents = sr.ReadToEnd();
				Dictionary<string, object> root = MiniJSON.Json.Deserialize(fileContents) as Dictionary<string, object>;
				// If the cached envelope fails SaveLoad.Load, nothing is applied and the file is
				// left as it is.
				if (!SaveLoad.Load(root))
				{
					return;
				}
				Dictionary<string, object> savedData = root["data"] as Dictionary<string, object>;

				object value;
				savedData.TryGetValue("key", out value);
				saved_key = value.ToString();

				savedData.TryGetValue("Version", out value);
				string version = value.ToString();
				savedData.TryGetValue("ServerConfigData", out value);
				if (value != null) {
					string serverConfigJson = value.ToString();
					// Cached data is used only when it was written by this app version or a newer
					// one. Example: cache "1.2.0" against app "1.1.5" returns 1 and is applied.
					if (CompareVersion(version, GlobalConfig.GetVersion) >= 0)
					{
						ht = (Hashtable)MiniJSON2.jsonDecode(serverConfigJson);
					}
				}
			}
			if (ht != null)
			{
				DelegateServerConfigData(ht);
			}
			else
			{
				// A missing or outdated cache is rewritten to hold only the version and key, so
				// stale config is not read again.
				Serialize(null);
			}
		}
		catch (Exception e)
		{
            SkyNet.SkyNetDebugLog("Error at ServerConfigMgr.Deserialize : " + e.ToString());
		}
	}

	/// <summary>
	/// Return &lt; 0 if version1 &lt; version2;
	/// Return == 0 if version1 == version2;
	/// Return &gt; 0 if version1 &gt; version2;
	/// </summary>
	/// <param name="version1">Version1.</param>
	/// <param name="version2">Version2.</param>
	int CompareVersion(string version1, string version2)
	{
        char[] ch = new char[] { '.' };
		if (string.IsNullOrEmpty(version1))
		{
			return -1;
		}

		// Only the segments both versions have are walked. Equal strings are skipped without parsing, so
		// "1.10" against "1.9" parses only the differing pair and gives 10-9 = 1.
		string[] v1s = version1.Split(ch);
		string[] v2s = version2.Split(ch);
		int n = Math.Min(v1s.Length, v2s.Length);
		for (int i = 0; i < n; ++i)
		{
			if (v1s[i] != v2s[i])
			{
				int a, b;
				if (int.TryParse(v1s[i], out a) && int.TryParse(v2s[i], out b))
				{
					return a - b;
				}
				return string.CompareOrdinal(v1s[i], v2s[i]);
			}
		}
		return 0;
	}

	public void DownloadNow()
	{
		if (!isDownloading)
		{
			Hashtable ht = new Hashtable();
			ht.Add("key", saved_key);
			ht.Add ("uid", UserInfoManager.s_Instance.UserUID);
			// The preload step is done once the reply (or its failure) has been handled.
			_preloadCount++;
			DatacontrollerMgr.shareInstance().PostMessage(ServerConfig_Url, reply => { DelegateServerConfigData(reply); _doneCount++; }, ht, false, 12f, false);
			// The flag is set after posting. DelegateServerConfigData clears it whatever the
			// response.
			isDownloading = true;
		}
	}

	private void DelegateServerConfigData(Hashtable ht)
	{
		if (ht == null)
		{
			GlobalConfig.MyDebugLog("got not response from server for server config.", Log_Type.Error);
		}
		else
		{
			// Only error_code 0 is processed. Anything else is logged, and the cached tables stay
			// in force.
			if (int.Parse(ht["error_code"].ToString()) == 0)
			{
				JSONReader jr = new JSONReader();

				if(ht["data"] != null) {
					Hashtable data = (Hashtable)ht["data"];

					if(data != null) {
						// save key
						saved_key = data["key"].ToString();

						bool isChange = false;
						// A shop array in the response clears the shop-null flag even when it is
						// empty. Only a non-empty array replaces the tables.
						ArrayList arrShopConfig = data["shop"] as ArrayList;
						if (arrShopConfig != null)
						{
							ArrayList tmpShopConfig = jr.GetArrayFromRawArrayWithType(arrShopConfig, typeof(ConfigShop));
							if (tmpShopConfig != null && tmpShopConfig.Count > 0)
							{
								isChange = true;
								HandleShopInfo(tmpShopConfig);
							}
							ThirdPaymentMgr.m_isConfigShopNull = false;
						} else {
							// When the response has no shop array, the shop list saved by an
							// earlier HandleShopInfo is reused.
							ConfigShopData savedShopData = SaveAble.Load(typeof(ConfigShopData)) as ConfigShopData;
							if(savedShopData != null) {
								HandleShopInfo (savedShopData.dataList);
								ThirdPaymentMgr.m_isConfigShopNull = false;
							} else {
								ThirdPaymentMgr.m_isConfigShopNull = true;
							}
						}

						ArrayList arrGiftConfig = data["gift"] as ArrayList;
						if (arrGiftConfig != null)
						{
							// A non-empty gift list replaces the saved ConfigGiftData. When the
							// gift array is absent, the previously saved list is registered
							// instead.
							ArrayList tmpGiftConfig = jr.GetArrayFromRawArrayWithType(arrGiftConfig, typeof(ConfigGift));
							if (tmpGiftConfig != null && tmpGiftConfig.Count > 0)
							{
								isChange = true;
								GiftPopConfMgr.Instance.AddGiftsConfig(tmpGiftConfig);
								
								ConfigGiftData giftData = new ConfigGiftData();
								if (giftData.dataList == null)
								{
									giftData.dataList = new List<ConfigGift>();
								}
								giftData.dataList.AddRange(tmpGiftConfig.Cast<ConfigGift>());
								giftData.Save();
							}
						} else {
							ConfigGiftData savedGiftData = SaveAble.Load(typeof(ConfigGiftData)) as ConfigGiftData;
							if(savedGiftData != null) {
								ArrayList arr = new ArrayList(savedGiftData.dataList);
								GiftPopConfMgr.Instance.AddGiftsConfig(arr);
							}
						}

						// The server's feature switches (PublicSwitch reads them) replace the list
						// when the response has one.
						ArrayList arrSwitch = data["switch"] as ArrayList;
						if (arrSwitch != null)
						{
							SwitchConfig.datas = jr.GetArrayFromRawArrayWithType(arrSwitch, typeof(SwitchConfig)).Cast<SwitchConfig>().ToList();
						}

						// The limited-time activity, when the server runs one.
						Hashtable kActivity = data["activity"] as Hashtable;
						if (kActivity != null)
						{
							ActivityManager.Instance.SetActivity(int.Parse(kActivity["id"].ToString()), uint.Parse(kActivity["starttime"].ToString()), uint.Parse(kActivity["endtime"].ToString()));
						}

						// The whole response becomes the new cache only when shop or gift entries
						// arrived, so the next Deserialize can apply it offline.
						if (isChange)
						{
							Serialize (ht);
						}
						// Runs after the tables are rebuilt, so the shop starts from the current
						// config.
						ShopMgr.ShopData.Init();
					}
				}
			}
			else
			{
				GlobalConfig.MyDebugLog("got response from server for server config with error_code : " + ht["error_code"].ToString(), Log_Type.Error);
			}
		}
		isDownloading = false;
	}

	private void HandleItemData(ArrayList tmp)
	{
		// Duplicate IDs are logged and skipped, but the array keeps its input length. Example:
		// three items with one duplicate leave datas[2] null.
		ConfigItem.datas = new ConfigItem[tmp.Count];
		ConfigItem.map = new Dictionary<int, ConfigItem>();
		int count = 0;
		foreach (ConfigItem it in tmp)
		{
			if (ConfigItem.map.ContainsKey(it.ItemId))
			{
				Debug.LogError(string.Format("重复的物品ID:{0} - {1} - {2} - {3}",count, it.ItemId.ToString(), it.ItemName, it.ItemType));
				continue;
			}
			ConfigItem.map.Add(it.ItemId, it);
			ConfigItem.datas[count] = it;
			count++;
		}
	}

	private void HandleProductInfo(List<ConfigProductInfo> tmp)
	{
		ConfigProductInfo.datas = tmp.ToArray ();
		ConfigProductInfo.map = new Dictionary<int, ConfigProductInfo> ();
		foreach (ConfigProductInfo info in tmp)
		{
			// Dictionary.Add throws on a repeated CostID, which stops the rebuild partway.
			ConfigProductInfo.map.Add(info.CostID, info);
		}
	}

	/// <summary>
	/// Used for server data. It rebuilds the array and map, then saves the list so a later response
	/// without a shop array can reuse it.
	/// </summary>
	private void HandleShopInfo(ArrayList tmp)
	{
		ConfigShop.datas = new ConfigShop[tmp.Count];
		ConfigShop.map = new Dictionary<int, ConfigShop>();
		ConfigShopData confidata = new ConfigShopData();
		int count = 0;
		foreach (ConfigShop shop in tmp)
		{
			ConfigShop.map.Add(shop.GoodsId, shop);
			ConfigShop.datas[count] = shop;
			count++;
		}
		confidata.dataList.AddRange (ConfigShop.datas);
		confidata.Save ();
	}

	/// <summary>
	/// Used for the saved list. It rebuilds the tables without saving again.
	/// </summary>
	private void HandleShopInfo(List<ConfigShop> tmp)
	{
		ConfigShop.datas = tmp.ToArray ();
		ConfigShop.map = new Dictionary<int, ConfigShop>();
		foreach (ConfigShop shop in tmp)
		{
			ConfigShop.map.Add(shop.GoodsId, shop);
		}
	}

	public void Serialize(Hashtable ht)
	{
		// ServerConfigData is written only when a response is given, while Version and key are
		// always written. Deserialize later reads these three names back.
		Dictionary<string, object> root = new Dictionary<string, object>();
		if (ht != null)
		{
			string json = MiniJSON2.jsonEncode(ht);
			root.Add("ServerConfigData", json);
		}
		root.Add("Version", GlobalConfig.GetVersion);
		root.Add ("key", saved_key);

		// SaveLoad.Save wraps the root, and Deserialize unwraps it with SaveLoad.Load before
		// reading "data".
		Dictionary<string, object> wrapped = SaveLoad.Save(root);
		string str = MiniJSON.Json.Serialize(wrapped);
		string filePath = GetFullSaveFilePath(SaveFilePath);
		GlobalConfig.MyDebugLog("Saving ServerConfig to: " + filePath);

		try
		{
			// File.CreateText overwrites any existing cache file.
			using (StreamWriter sw = File.CreateText(filePath))
			{
				sw.WriteLine(str);
				sw.Close();
			}
		}
		catch (Exception ex)
		{
			Dictionary<string, string> param = new Dictionary<string, string>();
          	param.Add("Exception", ex.ToString());
			GlobalConfig.MyDebugLog("Save Exception: " + ex, Log_Type.Normal);
		}
		GlobalConfig.MyDebugLog("ServerConfig Saved.");
		System.GC.Collect();
	}
}

/*
 * Downloads URLs on one background thread to a file and/or memory, and hands results back on
 * Unity's main thread. Load stores an AssetInfo under a rising index in _callbackMap and queues
 * that index. CheckThread starts a worker when none is running; the worker drains _loadQueue
 * through LoadAsset and moves each index to _updateQueue. Update then removes one finished entry
 * per frame and calls its callback with arg and the bytes. The queues and map are guarded by
 * _lockObject, and Abort ends the worker and makes Load refuse new requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;

/// <summary>
/// One request: index ties it to the queues and map, and buffer receives the downloaded bytes when
/// a callback wants them.
/// </summary>
public class AssetInfo
{
	public int index = 0;
	public string url;
	public string savePath;
	public Action<string, byte[]> callback = null;
	public Action<string, object> callbackAsset = null;
	public string arg;

	public byte[] buffer = null;
}

public class HttpLoadForUnity : MonoBehaviour {

	private static HttpLoadForUnity _instance;

	/// <summary>
	/// Created on first access on a persistent GameObject, so the downloader survives scene loads.
	/// </summary>
	public static HttpLoadForUnity Instance
	{
		get
		{
			if ( _instance == null ) {
				GameObject go = new GameObject( "HttpLoadForUnity" );
				DontDestroyOnLoad( go );
				_instance = go.AddComponent<HttpLoadForUnity>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Only Abort sets this, and nothing here clears it, so once aborted the component refuses
	/// loads for the rest of its life.
	/// </summary>
	private bool _stop = false;
	private Thread _thread = null;
	/// <summary>
	/// True while a worker runs. CheckThread sets it on the main thread, and the worker clears it
	/// when its queue is empty.
	/// </summary>
	private bool _isStart = false;

	private Dictionary<int, AssetInfo> _callbackMap = new Dictionary<int, AssetInfo>();
	private Queue<int> _loadQueue = new Queue<int>();
	private Queue<int> _updateQueue = new Queue<int>();

	private int _startIndex = 0;

	private bool _isAndroid = false;
	void Awake()
	{
		_isAndroid = Application.platform == RuntimePlatform.Android;
	}
	/// <summary>
	/// Handles at most one finished request and one log line per frame. The entry is removed before
	/// its callback runs, so each callback fires once, and an index already dropped by
	/// RemoveCallback is skipped silently. Pending loads restart the worker after the previous one
	/// ends.
	/// </summary>
	void Update()
	{
		if ( _updateQueue.Count > 0 ) {
			int count;
			lock(_lockObject) { count = _updateQueue.Dequeue(); }
			AssetInfo info = PopAssetInfo( count, true );
			if ( info != null && info.callback != null ) {
				info.callback( info.arg, info.buffer );
			}
		}
		if ( _loadQueue.Count > 0 ) {
			CheckThread();
		}
		if ( logQueue.Count > 0 ) {
			string l;
			lock(_lockObject) { l = logQueue.Dequeue(); }
			Debug.LogError(l);
		}
	}

	/// <summary>
	/// Returns the request index, or -1 after Abort or for an empty url or path; in the empty case
	/// the callback receives a null buffer right away. The index can be passed to RemoveCallback.
	/// </summary>
	public int Load( string url, string savaPath, Action<string, byte[]> callback ,string arg) {
		if ( _stop ) return -1;
		if ( string.IsNullOrEmpty( url )  || string.IsNullOrEmpty(savaPath)) {
			if ( callback != null )
				callback(arg, null );
			return -1;
		}
		_startIndex++;
		AssetInfo ai = new AssetInfo();
		ai.index = _startIndex;
		ai.url = url;
		ai.savePath = savaPath;
		ai.callback = callback;
		ai.arg = arg;
		lock(_lockObject) {
			_callbackMap.Add( _startIndex, ai );
			_loadQueue.Enqueue(_startIndex);
		}
		CheckThread();
		return _startIndex;
	}
	private void CheckThread() {
		if ( !_stop && !_isStart ) {
			_isStart = true;
			_thread = new Thread(ThreadProcess);
			_thread.Start();
			
			Debug.Log("++=== HttpLoadForUnity Start CheckThread");
		}
	}


	private Queue<string> logQueue = new Queue<string>();
	/// <summary>
	/// Skips indexes that RemoveCallback has already dropped, and fills a memory buffer only when a
	/// callback exists. Every processed index goes to _updateQueue whether it succeeded or not, and
	/// a failed download leaves buffer null.
	/// </summary>
	private void ThreadProcess() {		
		while ( !_stop && _loadQueue.Count > 0 ) {
			int count;
			lock(_lockObject) { count = _loadQueue.Dequeue(); }

			AssetInfo info = PopAssetInfo( count, false );
			if ( info == null ) {
				continue;
			}
			if ( !string.IsNullOrEmpty( info.url ) && !string.IsNullOrEmpty( info.savePath ) ) {
				MemoryStream stream = null;
				if ( info.callback != null ) {
					stream = new MemoryStream();
				}
				if ( LoadAsset( info.url, info.savePath, stream ) ) {
					if ( stream != null )
						info.buffer = stream.ToArray();
				}
			}
			info = null;
			lock(_lockObject) { _updateQueue.Enqueue( count ); }
		}

		_isStart = false;
		Console.WriteLine("++===  HttpLoadForUnity end ThreadProcess");
		if(_isAndroid)
		{
			lock(_lockObject) { logQueue.Enqueue("++===  HttpLoadForUnity end ThreadProcess"); }
		}
	}

	/// <summary>
	/// Reads the response in 1024-byte chunks into savePath and/or stream, with a 3000 ms timeout.
	/// It returns true only when reading reached the end without Abort; otherwise any partly
	/// written file is deleted. A savePath with no directory part writes only to stream, and with
	/// no stream either it returns false.
	/// </summary>
	private bool LoadAsset(string url, string savePath, System.IO.Stream stream) {
		bool isWriteToFile = true;
		string dir = Path.GetDirectoryName(savePath);
		if ( string.IsNullOrEmpty( dir ) ) {
			isWriteToFile = false;
		} else if ( !Directory.Exists( dir ) ) {
			isWriteToFile =(null != Directory.CreateDirectory( dir ));
		}
		if ( !isWriteToFile && stream == null ) {
			return false;
		}

		Console.WriteLine("++=== : HttpLoadForUnity LoadAsset : {0}", url);
		if(_isAndroid)
		{
			lock(_lockObject) { logQueue.Enqueue(string.Format("++=== : HttpLoadForUnity LoadAsset : {0}", url)); }
		}
		HttpWebRequest req = null;	
		FileStream fs = null;
		bool isSave = false;

		try
		{
			req = WebRequest.Create( url ) as HttpWebRequest;
			req.Method = "GET";
			req.KeepAlive = false;
			req.Timeout = 3000;
			req.Proxy = null;
			
			using(HttpWebResponse rsp = req.GetResponse() as HttpWebResponse)
			{
				Stream netStream = null;
				try
				{
					netStream = rsp.GetResponseStream();
					if ( isWriteToFile ) {
						fs = new FileStream( savePath, FileMode.Create, FileAccess.Write );
					}
					byte[] buffer = new byte[1024];
					while ( !_stop ) {
						int readByte = netStream.Read(buffer, 0, 1024);
						if ( readByte > 0 ) {
							if ( isWriteToFile ) {
								fs.Write( buffer, 0, readByte );
							}
							if ( stream != null ) {
								stream.Write( buffer, 0, readByte );
							}
						} else {
							break;
						}
					}

					if ( !_stop ) {
						isSave = true;
					}
				}
				catch( Exception ex )
				{
					string e1 = ex.Message;
					string e2 = ex.Source;
					string e4 = ex.StackTrace;
					Console.WriteLine("++=== : url = {0}   \nMessage:{1}  \nSource:{2}  \nStackTrace = {3}", url,ex.Message, ex.Source, ex.StackTrace);
					if(_isAndroid)
					{
						lock(_lockObject) { logQueue.Enqueue(string.Format("++=== : url = {0}   \nMessage:{1}  \nSource:{2}  \nStackTrace = {3}", url,ex.Message, ex.Source, ex.StackTrace)); }
					}
				}
				rsp.Close();
			}
		}
		catch(WebException ex)
		{
			if(ex.Response != null)
			{
				try
				{
					Console.WriteLine("++=== : url = {0}   \nMessage:{1}  \nStatus:{2}  \nerrorcode = {3}   \nStackTrace = {4}", url,ex.Message, ex.Status, (ex.Response as HttpWebResponse).StatusCode, ex.StackTrace);
					
					ex.Response.Close();
					if(_isAndroid)
					{
						lock(_lockObject) { logQueue.Enqueue(string.Format("++=== : url = {0}   \nMessage:{1}  \nStatus:{2}  \nerrorcode = {3}   \nStackTrace = {4}", url,ex.Message, ex.Status, (ex.Response as HttpWebResponse).StatusCode, ex.StackTrace)); }
					}
				}
				catch(Exception e)
				{
					Console.WriteLine("++===******* url = {0}   \nMessage:{1}  \nStatus:{2}   \nStackTrace = {3}", url,e.Message, e.Source, e.StackTrace);
					if(_isAndroid)
					{
						lock(_lockObject) { logQueue.Enqueue(string.Format("++===******* url = {0}   \nMessage:{1}  \nStatus:{2}   \nStackTrace = {3}", url,e.Message, e.Source, e.StackTrace)); }
					}
				}
			}
		}
		catch(Exception ex)
		{
			Console.WriteLine("++===******* url = {0}   \nMessage:{1}  \nStatus:{2}   \nStackTrace = {3}", url,ex.Message, ex.Source, ex.StackTrace);
			if(_isAndroid)
			{
				lock(_lockObject) { logQueue.Enqueue(string.Format("++===******* url = {0}   \nMessage:{1}  \nStatus:{2}   \nStackTrace = {3}", url,ex.Message, ex.Source, ex.StackTrace)); }
			}
		}
		if ( req != null ) {
			try {
				req.Abort();
			}
			catch(Exception ex1) {
				
			}
		}
		

		if ( fs != null ) {
			fs.Flush();
			fs.Close();
			fs.Dispose();

		}
		if ( !isSave ) {
			try {
				if ( File.Exists( savePath ) ) {
					
					File.Delete( savePath );
				}
			}
			catch(Exception ex)
			{
				
			}
		}

		Console.WriteLine("++=== : HttpLoadForUnity LoadAsset end : {0}", url);
		if(_isAndroid)
		{
			lock(_lockObject) { logQueue.Enqueue(string.Format("++=== : HttpLoadForUnity LoadAsset end : {0}", url)); }
		}

		return isSave;
	}

	/// <summary>
	/// The worker loop and any running download stop at their next check; requests already finished
	/// still reach Update.
	/// </summary>
	public void Abort() {
		_stop = true;

	}
	private object _lockObject = new object();
	/// <summary>
	/// The worker passes false because it only reads the entry, and the main thread passes true
	/// because it consumes it.
	/// </summary>
	private AssetInfo PopAssetInfo( int index, bool remove) {
		AssetInfo ai = null;
		lock(_lockObject) {
			if ( _callbackMap.ContainsKey( index ) ) {
				ai = _callbackMap[index];
				if ( remove ) {
					_callbackMap.Remove(index);
				}
			}
		}
		return ai;
	}
	public void RemoveCallback( int index ) {
		AssetInfo ai = PopAssetInfo( index, true );
	}
}

/*
 * Acts as the game's singleton facade and a static store for app-wide state. Controller setup
 * registers the StartUp command and initialises the SDK bridge, and StartUp(string) records its
 * parameter before sending the "StartUp" notification that runs that command. Static members hold
 * the database, game config and sheets, the server list and the chosen server, the persistent data
 * path and a server clock offset. InitServerList has to run before EnterServer can succeed, and
 * the time helpers use a zero offset until SetServerTime is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TordeZo;

namespace VelbeRex.CYTERIA
{
    public class App : TordeZo.Facade
    {
        /// <summary>
        /// managers已经完成初始化
        /// </summary>
		public static bool managersInited = false;
		public static string startUpParam = string.Empty;

		public App()
		{
		}

		//Singleton
		private static App _instance = null;

		public static App Instance
		{
			get 
			{
				if( _instance == null )
				{
					// Created on first access; every later access returns this same object.
					_instance = new App();
				}
				return _instance;
			}
		}
		protected override void InitializeController()
		{
			base.InitializeController();

			// This name must match the notification sent in StartUp(string), because it maps that
			// notification to StartUpCommand.
			RegisterCommand( "StartUp" , typeof(StartUpCommand) );

			ExtSDKBridge.Init();
		}

		public void StartUpPrepare()
		{
			// Outside the editor this method does nothing.
			if (Application.isEditor)
			{
				StartUp();
			}
		}

		public void LoadLoginScene()
		{
			// The loaded check keeps the additive load from adding a second copy of the scene.
			if (!SceneManager.GetSceneByName("LoginScene").isLoaded)
			{
				SceneManager.LoadScene( "LoginScene" , LoadSceneMode.Additive );
			}
		}

		public void StartUp()
		{
			StartUp(string.Empty);
		}

		public void StartUp(string param)
		{
			// Stored before sending so the StartUp command can read startUpParam while it handles
			// the notification.
			startUpParam = param;
			SendNotification("StartUp");
		}
        
        /// <summary>
        /// 应用程序是否被暂停。
        /// </summary>
        public static bool isPaused;

		/// <summary>
		/// 捕获截屏
		/// </summary>
		/// <param name="path">保存路径</param>
		/// <param name="rect">捕捉范围</param>
		public static void CaptureScreenshot( string path , Rect rect , Action callback = null)
		{
			CoroutineProvider.Instance.StartCoroutine(DoCaptureScreenshot( path , rect , callback));
		}

		private static IEnumerator DoCaptureScreenshot( string path , Rect rect , Action callback = null)
		{
			// Waits until the frame is fully rendered, so that ReadPixels captures the finished
			// image.
			yield return new WaitForEndOfFrame();

			// Fractional sizes are floored, so a width of 100.7 gives a 100-pixel texture.
			int width = Mathf.FloorToInt(rect.width);
			int height = Mathf.FloorToInt(rect.height);
			Texture2D tex = new Texture2D(width,height,TextureFormat.RGB24,false);
			tex.ReadPixels(rect,0,0,true);

			byte[] bytes = tex.EncodeToPNG();
			// Any existing file at the path is removed before the new PNG is written.
			if (System.IO.File.Exists(path))
			{
				System.IO.File.Delete(path);
			}
			Utils.WriteAllBytes(path , bytes);

			// The callback runs only after the file has been written, at least one frame after
			// CaptureScreenshot was called.
			if( callback != null )
			{
				callback();
			}
		}

		private static TordeZo.Database _database;
		public static TordeZo.Database Database
		{
			get
			{
				if(_database == null)
				{
					_database = new TordeZo.Database("GameDB");
				}
				return _database;
			}
		}

		public static Dictionary<string ,TordeZo.Data> ServersData { get; private set; }
		public static List<string> ServersList { get; private set; }
		public static List<string> MyServersList { get; private set; }
		public static TordeZo.Data GameConfig { get; private set; }
		public static TordeZo.Data GameSheets { get; private set; }
		public static string GlobalTable { get; set; }

		public static string deviceUniqueIdentifier
		{
			get
			{
				return SystemInfo.deviceUniqueIdentifier;
			}
		}

		public static string _PersistentDataPath = string.Empty;
		public static string PersistentDataPath
		{
			get
			{
				if( string.IsNullOrEmpty( _PersistentDataPath) )
				{
					// The path is built and its directory created only once, while the cached
					// value is empty; assigning the public field changes what later calls return.
					_PersistentDataPath = Application.persistentDataPath + "/" + AppConst.VersionFlag;
					if(!System.IO.Directory.Exists(_PersistentDataPath))
					{
						System.IO.Directory.CreateDirectory(_PersistentDataPath);
					}
				}
				return _PersistentDataPath;
			}
		}

		/// <summary>
		/// 服务器时间调整,[本机时间 - 服务器时间]
		/// </summary>
		private static double _adjustTime = 0;
		public static void SetServerTime(long serverTime)
		{
			// Stores local minus server time. If the local clock reads 1000 and the server sends
			// 990, the offset is 10, and a later local reading of 1005 makes GetServerTime return
			// 995.
			_adjustTime = Utils.CurrentTime()-serverTime;
		}

		public static double GetServerTime()
		{
			double localTime = Utils.CurrentTimeMillis()/1000.0;
			return localTime-_adjustTime;
		}
        
        
		/// <summary>
		/// 获取今天的时间戳。本地时间的时间戳。
		/// </summary>
		/// <returns>返回今天刷新时间点的UTC 时间戳</returns>
		public static double GetTodayTime()
		{
			double time = GetServerTime();
			// The cast truncates the seconds before multiplying, so 1234.7 becomes 1234000
			// milliseconds.
			DateTime dt = Utils.GetDateTime((long)time*1000);
			// Formatting with a zeroed time and parsing it back gives midnight of that day. The
			// result has Kind Unspecified, so ToUniversalTime treats it as local time.
			DateTime midnight = DateTime.Parse(dt.ToString("MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            return Utils.GetTimeInMillis(midnight.ToUniversalTime()) / 1000.0;
		}
		
		/// <summary>
		/// 计算本周周一的时间戳
		/// </summary>
		/// <returns>周一刷新时间点的UTC时间戳</returns>
		public static double GetMondayTime()
		{
			double time = GetServerTime();
			DateTime dt = Utils.GetDateTime((long)time*1000);
			DateTime midnight = DateTime.Parse(dt.ToString("MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			double midnightTime = Utils.GetTimeInMillis(midnight.ToUniversalTime()) / 1000.0;

			// "D" gives the numeric value, Sunday 0 through Saturday 6; Sunday becomes 7 so weeks
			// run Monday to Sunday. For Wednesday (3), two days are subtracted from midnight.
			int dayOfWeek = int.Parse(midnight.DayOfWeek.ToString("D"));
			if (dayOfWeek == 0)
			{
				dayOfWeek = 7;
			}
			return midnightTime-(dayOfWeek-1)*86400;
		}

        public static void LoadGameConfig( TordeZo.Data gameConfig )
		{
			GameConfig = gameConfig;
		}

        public static void LoadGameSheets( TordeZo.Data gameSheets )
        {
            GameSheets = gameSheets;
        }

        public static void InitServerList( List<IData> serverList , List<IData> myServers )
		{
			// Rebuilt on each call. Entries that are not Data are skipped, and for a duplicate id
			// only the first entry is kept, in list order.
			ServersData = new Dictionary<string, TordeZo.Data>();
			ServersList = new List<string>();
			for( int i = 0 , n = serverList.Count ; i < n ; i++ )
			{
				Data item = serverList[i] as Data;
				if(item == null){ continue; }
				string serverId = item.GetString("id");
				if( ServersData.ContainsKey(serverId) ){ continue; }
				ServersData.Add(serverId,item);
				ServersList.Add(serverId);
			}

			MyServersList = new List<string>();
			for( int i = 0 , n = myServers.Count ; i < n ; i++ )
			{
				// Only ids that exist in ServersData are kept, so MyServersList is always a subset
				// of ServersList.
				string serverId = myServers[i].Get("Value") as string;
				if( string.IsNullOrEmpty(serverId) ){ continue; }
				if( ServersData.ContainsKey(serverId) )
				{
					MyServersList.Add(serverId);
				}
			}
		}

		public static TordeZo.Data ServerConfig { get; private set; }

		public static bool EnterServer(string serverId)
		{
			// On failure ServerConfig keeps its previous value.
			if( ServersData == null || ServersData.Count == 0 || !ServersData.ContainsKey(serverId) )
			{
				return false;
			}
			ServerConfig = ServersData[serverId];
			return true;
		}

		public static void AddLocalNotification(int builderId,string content,string title,string nId,int broadcastTime,string extraStr)
		{
			Data data = new Data();
			data.Set("method", "AddLocalNotification");
			// The fields are joined with '|' in this fixed order, and the receiver of
			// SendNativeMessage splits the string on that character.
			data.Set("param", builderId + "|" + content + "|" + title + "|" + nId + "|" + broadcastTime + "|" + extraStr);
			Instance.SendNotification(NotiConst.SendNativeMessage, data);
		}
	}
}

/*
 * Drives application startup as a chain of "StartUp" notifications whose string body picks the
 * step; each step sends the next one when its asynchronous work finishes. An unknown body starts
 * the chain: it configures the runtime, shows the splash and fetches the game config. Both the
 * splash and the config then send SetResolution, which proceeds only once both are ready.
 * StartUpMediator then leads on to unpacking, version setup, languages, game sheets, manager
 * setup, the hot update, Lua and finally LoginEntrance. State sits in static fields so it is kept
 * across notifications.
 */
using System;
using System.Collections;
using DG.Tweening;
using TordeZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VelbeRex.CYTERIA.UI;
using Object = UnityEngine.Object;

namespace VelbeRex.CYTERIA
{
	public class StartUpCommand : SimpleCommand
	{
		public struct NotiBody
		{
			public const string SetResolution = "SetResolution";
			public const string UnpackResource = "UnpackResource";
			public const string LoadGameSheets = "LoadGameSheets";
			public const string LoadLang = "LoadLanguage";
			public const string InitManagers = "InitManagers";
		}

		/// <summary>
		/// Set by the splash and game config steps. SetResolutionPrepare waits for both flags, and
		/// once _resolutionReady is set, later SetResolution notifications skip straight to
		/// completion.
		/// </summary>
		private static bool _splashReady;
		private static bool _gameConfigReady;
		private static bool _resolutionReady;
		private static GameObject _goSplash;
		private static Image _imgSplashBg;
		private static Image _imgSplashLogo;

		/// <summary>
		/// Load language
		/// </summary>
		/// <param name="callback"></param>
		public static void LoadLanguage(Action callback = null)
		{
			// Languages is a comma-separated list with its spaces removed, so "en, fr" becomes
			// ["en", "fr"].
			var languages = App.GameConfig.GetString("Languages").Replace(" ", string.Empty).Split(',');
			Singleton<LanguageManager>.Instance.Initialize(App.GameConfig.GetString("LanguagePath"), languages,
				App.GameConfig.GetString("DefaultLanguage"), callback);
		}

		public override void Execute(INotification notification)
		{
			var body = notification.body as string;

			switch (body)
			{
				case NotiBody.SetResolution:
					SetResolutionPrepare();
					break;
				case NotiBody.UnpackResource:
					//show loading and split
					SingletonMono<PopupManager>.Instance.ShowLoading("Loading...", null, false, 0.5f);
					// FetchResourceUpdateInfo runs after the built-in resources have been unpacked
					// or found current.
					GameResourceLoader.UnpackBuiltInResources(FetchResourceUpdateInfo);
					break;
				case NotiBody.LoadLang:
					LoadLanguage(() => { SendNotification("StartUp", NotiBody.LoadGameSheets); });
					break;
				case NotiBody.LoadGameSheets:
					SingletonMono<PopupManager>.Instance.ShowLoading(Singleton<LanguageManager>.Instance.Get("Loading.LoadingGameConfig"), null, false, 1f);
					// dev and debug builds fetch the sheets remotely using the lower-case
					// language, and other builds load a local JSON asset. VersionFlag may already
					// have been changed by SpecialVersion in the game config.
					if (AppConst.VersionFlag == "dev" || AppConst.VersionFlag == "debug")
					{
						//dev or debug
						Singleton<ResourceManager>.Instance.resourceLoader.Load(
							"http://dev.sheets.example/GameSheets." +
							Singleton<LanguageManager>.Instance.Language.ToLower() + ".json.bytes",
							(www) => { JSON.Parse(www.text, OnLoadGameSheetsComplete); },
							false);
					}
					else
					{
						Singleton<ResourceManager>.Instance.LoadJsonAsset(
							string.Format("Config/GameSheets.{0}.json", Singleton<LanguageManager>.Instance.Language),
							OnLoadGameSheetsComplete, false);
					}
					break;
				// Handlers, proxies and commands are registered before the hot update, so the
				// LoginEntrance command exists by the time OnLuaManagerInitComplete sends it.
				case NotiBody.InitManagers:
					InitializeManagers();
					RegisterMessageHandlers();
					RegisterMessageParsers();
					RegisterProxies();
					RegisterCommands();
					GameResourceLoader.HotUpdate(OnHotUpdateComplete);
					break;
				default:
					Screen.sleepTimeout = SleepTimeout.NeverSleep;
					DebugEx.debugLevel = DebugEx.DebugLevel.Off;
					FrameworkConst.Debug = AppConst.InDebug;
					Singleton<ResourceManager>.Instance.ClearCache();
					Singleton<VersionManager>.Instance.forceResourceVersion = false;
					Singleton<VersionManager>.Instance.useRemoteScene = true;
					Singleton<VersionManager>.Instance.ignoreResourceVersion = true;
					ShowSpalsh();

					JSON.asyncParser = JSONParser.Parse;
					Formular.SetBrace("#{", "}");
					var loader = Singleton<ResourceManager>.Instance.resourceLoader.loader;
					// Existing listeners are removed first, so a repeated startup does not
					// register the error and completion handlers twice.
					loader.RemoveAllListeners();
					loader.AddListener("OnError", GameResourceLoader.OnError);
					loader.AddListener("OnComplete", GameResourceLoader.OnComplete);
					// The query string carries the server time plus the startup parameter, falling
					// back to the app id when no parameter was passed.
					var gameConfigUrl = string.Format("https://gm.config.example/version/config.{0}.json?{1}", AppConst.PlatformFlag,
						App.GetServerTime().ToString("####"));
					gameConfigUrl += "&param=" +
					                 (string.IsNullOrEmpty(App.startUpParam) ? "YOUR_APP_ID" : App.startUpParam);
					SceneUtils.UnloadAllScenes();
					Singleton<UIManager>.Instance.CloseAll(true, null, new string[] { typeof(StartUpMediator).Name });
					
					
					Singleton<ResourceManager>.Instance.LoadJson(gameConfigUrl,
						jsonData =>
						{
				
							var specialVersion = jsonData.GetString("SpecialVersion");
							var special = false;
							if (!string.IsNullOrEmpty(specialVersion))
							{
				
								// SpecialVersion has the form "version=flag". Only when the
								// version part equals Application.version is the flag adopted; the
								// config is then requested again and the second response is used.
								// For "1.2.0=debug" on build 1.2.0, VersionFlag becomes "debug".
								var versionAndFlag = specialVersion.Split('=');
								if (versionAndFlag.Length >= 2)
								{
									if (versionAndFlag[0].Equals(Application.version))
									{
										special = true;
										AppConst.VersionFlag = versionAndFlag[1].ToLower();
										gameConfigUrl = string.Format("https://gm.config.example/version/config.{0}.json?{1}",
											AppConst.PlatformFlag, App.GetServerTime().ToString("####"));
										gameConfigUrl += "&param=" +
										                 (string.IsNullOrEmpty(App.startUpParam) ? "YOUR_APP_ID" : App.startUpParam);
									}
								}
							}
							if(special)
							{

								Singleton<ResourceManager>.Instance.LoadJson(gameConfigUrl,
									(Data spJsonData) =>
									{
										OnLoadGameConfigCompleted(gameConfigUrl, spJsonData);
									}, false);
							}
							else
							{
								
								OnLoadGameConfigCompleted(gameConfigUrl, jsonData);
							}
						}, false);
					break;
			}
		}


		private void ShowSpalsh()
		{
			_goSplash = GameObject.Find(FrameworkConst.UIRootName + "/Splash");
			if (_goSplash == null)
			{
				// Without a splash object, the splash counts as ready at once.
				_splashReady = true;
				SendNotification("StartUp", NotiBody.SetResolution);
				return;
			}
			_imgSplashBg = _goSplash.GetComponent<Image>();
			_imgSplashLogo = _goSplash.transform.Find("Logo").GetComponent<Image>();
			_imgSplashLogo.SetNativeSize();
			_imgSplashBg.color = Color.black;
			_imgSplashBg.DOColor(new Color(38 / 255f, 45 / 255f, 63 / 255f), 1f);
			// The logo fades in over 0.5 seconds, then a 2-second fade to the same alpha acts as a
			// hold before the splash reports ready.
			_imgSplashLogo.DOFade(1f, .5f)
				.OnComplete(() =>
				{
					_imgSplashLogo.DOFade(1f, 2f)
						.OnComplete(() =>
						{
							_splashReady = true;
							SendNotification("StartUp", NotiBody.SetResolution);
						});
				});
			// This slow scale runs on its own until DOKill in SetResolutionPrepare stops it.
			_imgSplashLogo.transform.DOScale(1.1f, 10f)
				.SetEase(Ease.OutQuad);
		}

		private void OnLoadGameSheetsComplete(Data jsonData)
		{
			App.LoadGameSheets(jsonData);
			SendNotification("StartUp", NotiBody.InitManagers);
		}




		/// <summary>
		/// Hot update complete
		/// </summary>
		private void OnHotUpdateComplete()
		{
			// Saves the local version file and clears the in-memory version data before Lua
			// starts. Languages were already loaded at LoadLang and, after a download, loaded
			// again by HotUpdate.
			var versionManager = Singleton<VersionManager>.Instance;
			versionManager.SyncLocalVersionFile();
			versionManager.ClearResourceVersion();
			versionManager.ClearRemoteVersion();
			OnLoadLanguageComplete();
		}

		private void OnLoadLanguageComplete()
		{
			SingletonMono<LuaManager>.Instance.Initialize(OnLuaManagerInitComplete);
		}

		private void OnLuaManagerInitComplete()
		{
			SendNotification("LoginEntrance");
		}



		private void OnLoadGameConfigCompleted(string gameConfigUrl, Data jsonData)
		{
			App.LoadGameConfig(jsonData);
			App.GameConfig.Set("AppId", "YOUR_APP_ID");
			App.GameConfig.Set("GameConfigURL", gameConfigUrl);
			var frameRate = App.GameConfig.GetInt("FrameRate");
			// Values below 1 fall back to 60. vSync is turned off because Unity ignores
			// targetFrameRate while vSyncCount is nonzero.
			if (frameRate < 1) frameRate = 60;
			Application.targetFrameRate = frameRate;
			QualitySettings.vSyncCount = 0;
			_gameConfigReady = true;
			SendNotification("StartUp", NotiBody.SetResolution);
		}

		private void SetResolutionPrepare()
		{
			// Whichever of the splash or config finishes first stops at the readiness check; the
			// later one sets _resolutionReady and starts the coroutine.
			if (_resolutionReady)
			{
				OnSetResolutionComplete();
				return;
			}
			if (!_splashReady || !_gameConfigReady)
			{
				return;
			}

			_resolutionReady = true;
			if(_imgSplashLogo != null)
			{
				_imgSplashLogo.DOKill();
				_imgSplashLogo.gameObject.SetActive(false);
			}
			SingletonMono<CoroutineProvider>.Instance.StartCoroutine(SetResolution());
		}

		private IEnumerator SetResolution()
		{
			var setWidth = App.GameConfig.GetInt("ScreenWidth");
			// Only lowers the resolution, keeping the aspect ratio: a 2560×1440 screen with
			// ScreenWidth 1280 gives a height of 1440 / 2560 × 1280 = 720.
			if (setWidth > 0 && setWidth < Screen.width)
			{
				var setHeight = Mathf.RoundToInt((float) Screen.height / Screen.width * setWidth);
				Screen.SetResolution(setWidth, setHeight, true);
				var retryCount = 0;
				// Waits at most 60 frames for Screen.width to report the new size, then continues
				// either way.
				while (!Screen.width.Equals(setWidth) && retryCount++ < 60)
					yield return new WaitForEndOfFrame();
				OnSetResolutionComplete();
			}
			else
			{
				OnSetResolutionComplete();
			}
		}

		private void OnSetResolutionComplete()
		{
			if (_imgSplashBg != null)
			{
				_imgSplashBg.DOKill(false);
			}
			// Closes every UI except StartUpMediator before that mediator is opened.
			Singleton<UIManager>.Instance.CloseAll(true, null, new string[] { typeof(StartUpMediator).Name });
			ExecuteStartUpMediator();
			if (_imgSplashBg != null)
			{
				// The splash background fades out over 1.5 seconds, and only then is it destroyed
				// and its references cleared.
				_imgSplashBg.DOFade(0, 1.5f)
					.OnComplete(() =>
				{
					_imgSplashBg = null;
					_imgSplashLogo = null;
					Object.Destroy(_goSplash);
					_goSplash = null;
				});	
			}
		}

		private void ExecuteStartUpMediator()
		{			
			Singleton<UIManager>.Instance.Open<StartUpMediator>(false, null, () =>
			{
				// Unpacking starts only once the startup mediator is open.
				SendNotification("StartUp", NotiBody.UnpackResource);
			}, null, true);
		}

		private void FetchResourceUpdateInfo()
		{
			// ResourceUrl comes from the game config loaded in the first step.
			InitVersionManager(App.GameConfig.GetString("ResourceUrl"));
		}

		private void InitVersionManager(string resourceUrl)
		{
			Singleton<VersionManager>.Instance.Initialize(AppConst.Platform, resourceUrl,
				App.PersistentDataPath, OnInitVersionManagerComplete);
		}

		/// <summary>
		/// Init version manager complete
		/// </summary>
		private void OnInitVersionManagerComplete()
		{
			SingletonMono<SoundManager>.Instance.PlayBackSound("Built-In/Sounds/Start");
			SendNotification("StartUp", NotiBody.LoadLang);
		}

		private static void InitializeManagers()
		{
			InitializeManager(GameManager.Instance);
			InitializeManager(SingletonMono<EventManager>.Instance);
			InitializeManager(SingletonMono<TimerManager>.Instance);
			InitializeManager(SingletonMono<NetworkManager>.Instance);
			InitializeManager(SingletonMono<SoundManager>.Instance);
			InitializeManager(Singleton<ResourceManager>.Instance);
			InitializeManager(Singleton<UIManager>.Instance);
			InitializeManager(SingletonMono<LuaManager>.Instance);
			InitializeManager(Singleton<SocketMessageManager>.Instance);
			InitializeManager(SingletonMono<NativeManager>.Instance);

			// static event callbacks
			App.managersInited = true;
			LinkImageText.asyncActionLoadImage = (image, path) =>
			{
				Singleton<UIManager>.Instance.ShowSprite(image, path, true);
			};
			LinkImageText.globalOnHrefClick = new LinkImageText.HrefClickEvent();
			// Links starting with "lua:" in any letter case run the rest as Lua code, so
			// "LUA:foo()" runs "foo()". http and https links open in the browser, and anything
			// else is ignored.
			LinkImageText.globalOnHrefClick.AddListener(name =>
			{
				var lowerName = name.ToLower();
				if (lowerName.StartsWith("lua:"))
				{
					SingletonMono<LuaManager>.Instance.RunCode(name.Substring(4), @"LuaState.cs");
				}
				else if (lowerName.StartsWith("http:") || lowerName.StartsWith("https:"))
				{
					Application.OpenURL(name);
				}
			});
		}

		private static void InitializeManager(IManager manager)
		{
		}

		private static void RegisterMessageHandlers()
		{
			var manager = SingletonMono<NetworkManager>.Instance;
			manager.Disconnect();
			manager.RegisterMessageHandler(Singleton<GameMessageHandler>.Instance);
		}

		private static void RegisterMessageParsers()
		{
		}

		private void RegisterProxies()
		{
			facade.RegisterProxy(new DataProxy());
		}

		/// <summary>
		/// PureMVC register command for handling notification
		/// </summary>
		private void RegisterCommands()
		{
			facade.RegisterCommand("SendNativeMessage", typeof(NativeCommand));
			facade.RegisterCommand("ReceiveNativeMessage", typeof(NativeCommand));
			facade.RegisterCommand("LoginEntrance", typeof(LoginCommand));
			facade.RegisterCommand("PickServer", typeof(PickServerCommand));
			facade.RegisterCommand("AnnounceRequest", typeof(PickServerCommand));
			facade.RegisterCommand("EnterServer", typeof(EnterServerCommand));
			facade.RegisterCommand("ReceiveData", typeof(ReceiveDataCommand));
			facade.RegisterCommand("EnterGame", typeof(EnterGameCommand));
			facade.RegisterCommand("QuitGame", typeof(QuitGameCommand));
		}
	}
}

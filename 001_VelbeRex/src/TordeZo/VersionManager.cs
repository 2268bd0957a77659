/*
 * Decides, per asset, whether to load from the build's Resources, the downloaded copy under
 * persistentDataPath, or the update server. Initialize runs a callback chain: it reads the
 * resource Version.dat, then the local and remote VersionCheck.dat numbers, then the local
 * Version.dat, then the remote Version.dat only when the remote check number is higher, and
 * finally the AssetBundle manifest. After that, isVersionLoaded is set and the init callback runs
 * once. GetVersionInfo compares the three VersionData tables, and SyncLocalVersionFile and
 * SyncLocalAssetFile write newer data into the local folder.
 */
using System.IO;
using UnityEngine;
using System;
using Object = UnityEngine.Object;

#pragma warning disable 0168

namespace TordeZo
{
	/// <summary>
	/// VersionManager 资源版本管理
	/// </summary>
	[ExecuteInEditMode()]
	public class VersionManager : Manager<VersionManager>, IManager
	{
		#region constants
		public const String VersionCheckFileName = "VersionCheck.dat";
		public const String VersionFileName = "Version.dat";
		public const String ResVersionPath = "Versions";
		public const String AssetTail = ".unity3d";
		public const String ScenePath = "Scenes";
		public const String LocalFileProtocal = "file:///";
		#endregion

		/// <summary>
		/// Read once when the class initializes and shared by all instances.
		/// </summary>
		public static String streamingAssetsPath = Application.streamingAssetsPath;

		#region props
		public string platform { get; private set; }
		public AssetBundleManifest assetBundleManifest { get; private set; }

		public Boolean isVersionLoaded { get; private set; }
		public VersionData resourceVersion { get; private set; }
		public VersionData localVersion { get; private set; }
		public VersionData remoteVersion { get; private set; }

		public String manifestName { get; private set; }
		#endregion

		#region states
		/// <summary>
		/// 强制使用StreamingAssets里的资源不使用本地下载后的资源
		/// </summary>
		public Boolean forceResourceVersion;

		/// <summary>
		/// 忽略Resource资源
		/// </summary>
		public Boolean ignoreResourceVersion;

		/// <summary>
		/// 忽略远程版本比较
		/// </summary>
		public Boolean ignoreRemoteVersion;

		/// <summary>
		/// 使用远程的场景，资源
		/// </summary>
		public Boolean useRemoteScene = true;

		public String localVersionPath;
		public String remoteVersionPath;
		public String persistentDataPath;

		/// <summary>
		/// Numbers parsed from VersionCheck.dat; comparing them decides whether the remote
		/// Version.dat is fetched at all, and unparsable text leaves 0.
		/// </summary>
		private Int64 localVersionCheck;
		private Int64 remoteVersionCheck;
		#endregion

		#region life
		private Loader _loader;
		private Action _initCallback;

		public VersionManager()
		{
			_loader = Singleton<ResourceManager>.Instance.resourceLoader.loader;
		}
		#endregion

		#region util functions
		//detect is scene asset
		public static Boolean IsScene(string assetName)
		{
			return assetName.ToLower().StartsWith(VersionManager.ScenePath.ToLower());
		}

		//set remote path to check
		private void SetRemotePath(String remotePath)
		{
			remoteVersionPath = remotePath;
		}

		private void SetLocalPath()
		{
			if (!Directory.Exists(persistentDataPath))
			{
				Directory.CreateDirectory(persistentDataPath);
			}
			// The local folder is named after the manifest, so an update URL ending in "Android"
			// stores files under persistentDataPath/Android.
			localVersionPath = persistentDataPath + "/" + manifestName;
		}
		#endregion

		#region public functions

		//load Resource, Local, Remote versions
		public void Initialize(string platform, string updateUrl, string persistentDataPath, Action callback = null)
		{
			this.platform = platform;
			this.persistentDataPath = persistentDataPath;
			// manifestName is the last '/' segment of updateUrl, so a trailing slash yields an
			// empty name.
			var paths = updateUrl.Split('/');
			manifestName = paths[paths.Length - 1];
			isVersionLoaded = false;

			this._initCallback = callback;
			this.SetRemotePath(updateUrl);
			this.SetLocalPath();

			// The resource table loads synchronously; the rest of the chain runs through loader
			// callbacks, so local, remote and manifest data are not ready when Initialize returns.
			this.LoadResourceVersion();
			this.LoadLocalVersionCheck();
		}

		//assetName not contains tail
		public VersionInfo GetVersionInfo(string assetName)
		{
			// Missing tables or entries count as version 0. In edit mode the answer is always
			// Resource with an empty item and no bundle path. Each call in play mode overwrites
			// the public ignoreRemoteVersion field from the two check numbers.
			var defaultVersionItem = new VersionItem();
			//resource's 
			var resourceItem = resourceVersion != null ? resourceVersion.GetVersionItem(assetName) : defaultVersionItem;
			//application not play
			if (!Application.isPlaying)
			{
				//editor
				return new VersionInfo(VersionData.Type.Resource, defaultVersionItem);
			}

			//local
			var localItem = localVersion != null ? localVersion.GetVersionItem(assetName) : defaultVersionItem;
			//ignore remote
			ignoreRemoteVersion = localVersionCheck >= remoteVersionCheck;
			//remote
			var remoteItem = !ignoreRemoteVersion && remoteVersion != null ? remoteVersion.GetVersionItem(assetName) : defaultVersionItem;

			//更新备用资源包，不检测Resource域
			var ignoreResource = this.ignoreResourceVersion;
			// With ignoreResourceVersion set, Resource is skipped only for names not containing
			// FrameworkConst.BuiltInResourceName, and only while the remote check number is higher
			// than the local one.
			if (ignoreResource)
				ignoreResource = !assetName.Contains(FrameworkConst.BuiltInResourceName) && !ignoreRemoteVersion;

			// only editor using remote's scene
			var isRemoteScene = !useRemoteScene && VersionManager.IsScene(assetName);

			// Resource wins when forced, when it is newest (ties included), or for a scene while
			// useRemoteScene is off. Otherwise Local wins if the remote is ignored, or if local is
			// at least remote and at least resource. Remote wins in all other cases. For example,
			// resource 2, local 3 and remote 5 with a newer remote check number give Remote; with
			// equal check numbers the remote is ignored and Local wins.
			VersionData.Type type;
			VersionItem item;
			//force use resource version
			if (forceResourceVersion || ((!ignoreResource && resourceItem.version >= localItem.version && resourceItem.version >= remoteItem.version) || isRemoteScene))
			{
				type = VersionData.Type.Resource;
				item = resourceItem;
			}
			else if (ignoreRemoteVersion || (localItem.version >= remoteItem.version && (localItem.version >= resourceItem.version || ignoreResource)))//local > remote, local > resource
			{
				type = VersionData.Type.Local;
				item = localItem;
			}
			else//remote>local, remote>resource
			{
				type = VersionData.Type.Remote;
				item = remoteItem;
			}

			VersionInfo version = new VersionInfo(type, item);
			//补齐AssetBundle路径
			if (String.IsNullOrEmpty(item.assetBundlePath))
			{
				// Items without a bundle path are treated as their own bundle: "ui/main" becomes
				// "ui/main.unity3d", while the manifest keeps its bare name.
				if (assetName != Singleton<VersionManager>.Instance.manifestName)
					assetName += VersionManager.AssetTail;
				version.item.assetBundlePath = assetName;
				version.isAssetBundle = true;
			}
			return version;
		}

		//sync version data to localVersion
		public void UpdateLocalVersion(String assetName)
		{
			var remoteItem = remoteVersion.GetVersionItem(assetName);
			// Forces the remote record into the local table even if the hash is unchanged.
			localVersion.Update(assetName, remoteItem, true);
		}

		public void SyncLocalVersionFile()
		{
			// Runs only when the remote check number is newer. Afterwards localVersion and
			// remoteVersion are the same object, and both files are written into localVersionPath.
			if (localVersionCheck < remoteVersionCheck)
			{
				//save new Version.dat
				localVersion = remoteVersion;
				localVersionCheck = remoteVersionCheck;

				//write to writable path
				Utils.WriteAllBytes(localVersionPath + "/" + VersionFileName, localVersion.ToByteArray());
				//write version check
				File.WriteAllText(localVersionPath + "/" + VersionCheckFileName, localVersionCheck.ToString());
			}
		}

		//sync remote asset file to local
		public bool SyncLocalAssetFile(String filePath, byte[] data)
		{
			//Version.dat not allowed
			if (!filePath.Contains(remoteVersionPath) || Path.GetFileName(filePath) == VersionManager.VersionFileName)
			{
				return false;
			}

			//truct idx
			var shotName = Utils.GetUrlFilePath(filePath.Substring(remoteVersionPath.Length + 1));
			var cacheloc = localVersionPath + "/" + shotName;
			if (FrameworkConst.Debug)
				DebugEx.Log("SyncAssetToLocal: {0}".Fmt(cacheloc));

			Utils.WriteAllBytes(cacheloc, data);

			return true;
		}
		#endregion

		#region version loader, ues UnityEngine.WWW

		private void LoadLocalVersionCheck()
		{
			var localPath = localVersionPath + "/" + VersionCheckFileName;
			//read local
			if (File.Exists(localPath))
			{
				// A local check file is used in place of the one in StreamingAssets; either way
				// the chain continues to the remote check.
				string text = File.ReadAllText(localPath);
				Int64.TryParse(text, out localVersionCheck);
				LoadRemoteVersionCheck();
				return;
			}
			//read resource
			_loader.Load("{0}/{1}/{2}".Fmt(streamingAssetsPath, platform, VersionCheckFileName), LoadLocalVersionCheckCompleted, true);
		}

		private void LoadLocalVersionCheckCompleted(WWW www)
		{
			Int64.TryParse(www.text, out localVersionCheck);
			LoadRemoteVersionCheck();
		}

		private void LoadRemoteVersionCheck()
		{
			// The current time is appended as a query string so each request URL differs.
			_loader.Load("{0}/{1}?{2}".Fmt(remoteVersionPath, VersionCheckFileName, Utils.CurrentTime()), LoadRemoteVersionCheckCompleted, true);
		}

		private void LoadRemoteVersionCheckCompleted(WWW www)
		{
			// An unparsable or failed response leaves 0, which makes LoadRemoteVersion skip the
			// download whenever the local number is 0 or more.
			Int64.TryParse(www.text, out remoteVersionCheck);
			LoadLocalVersion();
		}

		private void LoadResourceVersion()
		{
			//load from resource
			TextAsset text = Resources.Load<TextAsset>("{0}/{1}/{2}".Fmt(VersionManager.ResVersionPath, platform, VersionManager.VersionFileName));
			if (text != null)
			{
				resourceVersion = new VersionData(text.bytes);
				Resources.UnloadAsset(text);
			}
			else
			{
				resourceVersion = new VersionData(null);
			}
		}

		private void LoadLocalVersion()
		{
			var cacheloc = localVersionPath + "/" + VersionManager.VersionFileName;
			//load from local
			if (File.Exists(cacheloc))
			{
				byte[] data = Utils.ReadFromFile(cacheloc);
				localVersion = new VersionData(data);

				//Version.dat & LocalVersionCheck.dat consistent
				String versionCheck = File.Exists(localVersionPath + "/" + VersionCheckFileName) ? File.ReadAllText(localVersionPath + "/" + VersionCheckFileName) : String.Empty;
				// The check number is read again beside Version.dat; if that file is missing or
				// unparsable, TryParse resets it to 0.
				Int64.TryParse(versionCheck, out localVersionCheck);

				LoadRemoteVersion();
				return;
			}

			_loader.Load("{0}/{1}/{2}".Fmt(streamingAssetsPath, platform, VersionFileName), LoadLocalVersionCompleted, false);
		}

		private void LoadLocalVersionCompleted(WWW www)
		{
			// A load error gives an empty table rather than stopping the chain.
			localVersion = String.IsNullOrEmpty(www.error) ? new VersionData(www.bytes) : new VersionData(null);
			LoadRemoteVersion();
		}

		public void LoadRemoteVersion()
		{
			// Requires a strictly higher remote number; otherwise the remote table is empty and
			// every remote item reads as version 0.
			if (remoteVersionCheck > localVersionCheck)
			{
				_loader.Load("{0}/{1}?{2}".Fmt(remoteVersionPath, VersionFileName, Utils.CurrentTime()), LoadRemoteVersionCompleted, false);
			}
			else
			{
				remoteVersion = new VersionData(null);
				LoadAssetBundleManifest();
			}
		}

		private void LoadRemoteVersionCompleted(WWW www)
		{
			remoteVersion = new VersionData(www.bytes);
			LoadAssetBundleManifest();
		}

		public void ClearResourceVersion()
		{
			resourceVersion = null;
		}

		public void ClearLocalVersion()
		{
			localVersion = null;
		}

		public void ClearRemoteVersion()
		{
			remoteVersion = null;
		}

		//====Load AssetBundle Manifest
		private void LoadAssetBundleManifest()
		{
			string root;
			if (this.GetVersionInfo(this.manifestName).type == VersionData.Type.Local)
			{
				//load asset from persistent data path
				if (File.Exists(localVersionPath + "/" + manifestName))
				{
					root = VersionManager.LocalFileProtocal + localVersionPath;
				}
				else
				{
					root = streamingAssetsPath + "/" + platform;
				}
			}
			else
			{
				root = remoteVersionPath;
			}
			_loader.Load(root + "/" + this.manifestName, LoadManifestCompleted, false);
		}

		private void LoadManifestCompleted(WWW www)
		{
			AssetBundle bundle = www.assetBundle;
			if (bundle != null)
			{
				Object asset = bundle.LoadAsset("AssetBundleManifest");
				// Unload(false) frees the bundle but keeps the loaded manifest object. The bytes
				// are cached locally only when the URL lies under remoteVersionPath, so manifests
				// read from disk are not rewritten.
				bundle.Unload(false);
				assetBundleManifest = (AssetBundleManifest)asset;
				SyncLocalAssetFile(www.url, www.bytes);
			}

			// Set even when no bundle loaded, in which case assetBundleManifest stays as it was.
			isVersionLoaded = true;

			if (this._initCallback != null)
			{
				this._initCallback();
				this._initCallback = null;
			}
		}
		#endregion


	}

}

/*
 * Queues resource items with their manifest dependencies under a random queue key, loads their
 * asset bundles one at a time through the loader callback chain, and reports byte-weighted
 * progress. LoadAssetBundlesByAssets creates the queue entry and Enqueue fills it depth-first, so
 * dependencies come before the item that needs them. Execute dequeues until it reaches a bundle
 * that must be fetched, then returns and resumes from that load's callback. Loaded bundles are
 * kept by lowercased path with an unload flag, and when the last active queue completes, bundles
 * whose flag does not exceed Immediately are unloaded. Enqueue, MoveNext and the ProgressInfo
 * getter share the progress fields.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace TordeZo
{
	///<summary>
	///通用资源加载类
	///</summary>
	public class ResourceLoader : IProgressUnit
	{
		/// <summary>
		/// Sum of fileSize for each distinct bundle counted by Enqueue.
		/// </summary>
		private long _totalBytes;
		private int _totalSteps;
		/// <summary>
		/// Index into _loadingBytes, advanced by MoveNext. _loadingBytes and _totalSteps grow
		/// together in Enqueue, so indexes below _totalSteps are valid.
		/// </summary>
		private int _currentStep;
		private string[] _bytesFileExtensions;
		private long _bytesDownloaded;
		/// <summary>
		/// Set at each Execute iteration and used to estimate how much of the current file has
		/// arrived.
		/// </summary>
		private double _loadingStartTime;
		/// <summary>
		/// 引擎中远程读取文件的超时时间
		/// </summary>
		private const float MaxTimePerFile = 5; 

		/// <summary>
		/// 加载队列
		/// </summary>
		private Dictionary<int, QueueItem> _loadingQueue = new Dictionary<int, QueueItem>();
		
		/// <summary>
		/// 队列中的资源，用于处理依赖关系时避免重复加载
		/// </summary>
		private HashSet<string> _queuedAssets = new HashSet<string>();

		/// <summary>
		/// 已加载的AssetBundle
		/// </summary>
		private Dictionary<string, KeyValuePair<UnloadFlag, AssetBundle>> _loadedAssetBundles = new Dictionary<string, KeyValuePair<UnloadFlag, AssetBundle>>();

		/// <summary>
		/// 需要释放的AssetBundles
		/// </summary>
		private Dictionary<string, AssetBundle> _assetBundlesToUnload = new Dictionary<string, AssetBundle>();

		/// <summary>
		/// Created lazily by the ProgressInfo getter and reused on later reads.
		/// </summary>
		private ProgressInfo _progressInfo;

		/// <summary>
		/// key1：assetName（assetPath）
		/// key2：byteSize
		/// </summary> 
		private List<KeyValuePair<string, long>> _loadingBytes = new List<KeyValuePair<string, long>>();

		/// <summary>
		/// 卸载延迟时间
		/// </summary>
		public static float unloadDelay = 1f;
		
		/// <summary>
		/// 构造方法
		/// </summary>
		public ResourceLoader()
		{
			loader = new Loader();
		}

		/// <summary>
		/// 资源正在加载标记
		/// </summary>
		public bool isLoading { get; private set; }

		/// <summary>
		/// 加载器对象
		/// </summary>
		public Loader loader { get; private set; }
		
		/// <summary>
		/// 加载进度信息
		/// </summary>
		public ProgressInfo ProgressInfo
		{
			// Estimates the current file's bytes from elapsed time. For a file of 1000 bytes and
			// 2.5 elapsed units, it gives 1000*2.5/5 = 500; past 5 units it is capped at 990, so a
			// file reads as done only when MoveNext counts it.
			get
			{
				var currentTime = Utils.CurrentTime();

				if (_progressInfo == null) {
					_progressInfo = new ProgressInfo();
				}

				long currentFileDownloaded = 0; 
				string currentFile = string.Empty;

				if (_currentStep < _totalSteps) {
					var item = _loadingBytes[_currentStep];
					currentFile = item.Key;
					var currentTotalSize = item.Value;
					currentFileDownloaded = (long)Math.Min(currentTotalSize * 0.99, currentTotalSize * (currentTime - _loadingStartTime) / MaxTimePerFile);
				}

				//加载过的资源 +
				var downloaded = _bytesDownloaded + currentFileDownloaded;

				// A zero total gives progress 0 instead of dividing by zero.
				var progress = _totalBytes > 0 ? Mathf.Min(1.0f, Mathf.Max(0.0f, downloaded / (float)_totalBytes)) : 0;

				_progressInfo.maxValue = _totalBytes;

				_progressInfo.value = downloaded;

				_progressInfo.maxStep = _totalSteps;

				_progressInfo.step = _currentStep;

				_progressInfo.progress = progress;

				// When no file is in progress, stepName keeps its previous value.
				if (string.IsNullOrEmpty(currentFile) == false) {
					_progressInfo.stepName = currentFile;
				}

				return _progressInfo;
			}
		}

		/// <summary>
		/// 重置加载进度信息
		/// </summary>
		public void ResetProgress() 
		{
			// The _loadingStartTime and _queuedAssets fields are left unchanged here.
			_totalBytes = _bytesDownloaded = 0;
			_totalSteps = _currentStep = 0;

			_loadingBytes.Clear();

			if (_progressInfo != null) {
				_progressInfo.Reset();
			}
		}

		/// <summary>
		/// 加载AssetBundle
		/// </summary>
		/// <param name="path">要加载的路径</param>
		/// <param name="callback">加载完成时调用此回调</param>
		/// <param name="ignoreError">是否忽略加载错误</param>
		public void Load(string path, Action<WWW> callback = null, bool ignoreError = false) 
		{
			loader.Load(path, callback, ignoreError);
		}

		/// <summary>
		/// 获取不重复的队列Key
		/// </summary>
		/// <returns></returns>
		private int GetUniqueId()
		{
			int queueKey;

			do {
				// The draw is retried until the key does not collide with an active queue.
				queueKey = UnityEngine.Random.Range(int.MinValue, int.MaxValue); //随机队列.
			} while (_loadingQueue.ContainsKey(queueKey));

			return queueKey;
		}

		/// <summary>
		/// 载入资源
		/// </summary>
		/// <param name="resItems"></param>
		/// <param name="callback"></param>
		/// <param name="ignoreError"></param>
		public void LoadAssetBundlesByAssets(ICollection<ResourceItem> resItems, Action callback = null, bool ignoreError = true)
		{
			// Cleared only in OnLoadCompleted, once no queue remains.
			isLoading = true;

			int queueKey = GetUniqueId();
			
			_loadingQueue.Add(queueKey, new QueueItem(callback, ignoreError));

			foreach (var resItem in resItems) 
			{
				Enqueue(resItem, queueKey);
			}

			// If every item is a Resource or an already-loaded bundle, or resItems is empty,
			// Execute completes synchronously and the callback runs before this method returns.
			Execute(queueKey);
		}

		/// <summary>
		/// 加载资产对象
		/// </summary>
		/// <param name="assetName"></param>
		/// <param name="type">如果该类型无法被Play Mode下的Resources.Load加载,请设置为null.</param>
		/// <returns></returns>
		public UnityEngine.Object LoadAsset(string assetName, Type type)
		{
			UnityEngine.Object assetObj = null;

			assetName = assetName.ToLower();

			#region 从Resources目录加载资产对象

			var verInfo = Singleton<VersionManager>.Instance.GetVersionInfo(assetName);

			if (verInfo.type == VersionData.Type.Resource) {
				assetObj = Resources.Load(assetName, type);
				// Uses UnityEngine.Object's bool conversion. If Resources.Load finds nothing, the
				// lookup falls through to the bundle path.
				if (assetObj != false) {
					return assetObj;
				}
			}

			#endregion

			#region 从Bundle目录加载资产对象

			// The bundle is not loaded here; it must already have been loaded through
			// LoadAssetBundlesByAssets, or null is returned.
			if (IsAssetBundleLoaded(verInfo.item.assetBundlePath) == false) {
				return null;
			}

			var objName = Path.GetFileName(assetName);

			if (string.IsNullOrEmpty(objName)) {
				return null;
			}

			// Names with an extension listed in BytesFileExtensions get
			// FrameworkConst.BytesExtension appended, matching the name under which they are
			// stored in the bundle.
			if (IsBytesFile(objName)) {
				objName += FrameworkConst.BytesExtension; //设置为可以获取的名称.	
			}

			var ab = GetLoadedAssetBundle(verInfo.item.assetBundlePath);
			// Streamed scene bundles hold no loadable assets, so they yield null.
			if (ab != null && ab.isStreamedSceneAssetBundle == false) {
				assetObj = ab.LoadAsset(objName, type);
			}
			#endregion

			return assetObj;
		}
		
		/// <summary>
		/// The base implementation returns null; subclasses may override it.
		/// </summary>
		public virtual UnityEngine.Object LoadAssetFromAssetDatabase(string assetPath, Type type)
		{
			return null;
		}

		/// <summary>
		/// 判断是否Bytes文件，可以加载为TextAsset，并且读取呀的内容.
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private bool IsBytesFile(string fileName)
		{
			// The comma-separated list is split once. Path.GetExtension keeps the leading dot and
			// Contains is exact, so the entries must match that form.
			if (_bytesFileExtensions == null) {
				_bytesFileExtensions = FrameworkConst.BytesFileExtensions.Split(',');
			}

			var ext = Path.GetExtension(fileName);
			return _bytesFileExtensions.Contains(ext);
		}

		public void UnloadAssetBundles(UnloadFlag unloadFlag)
		{
			foreach (var kvp in _loadedAssetBundles) 
			{	
				var key = kvp.Key;
				var item = kvp.Value;
				var flag = item.Key;
				var ab = item.Value;

				// Enum values are compared numerically, so a larger unloadFlag sweeps in every
				// bundle with a smaller or equal flag.
				if (flag > unloadFlag) continue;	//卸载标记不一致.
				if (ab == null) continue;
				
				//这里必须检查后再增，不然_bundlesToUnload集合可能会相互影响.
				if (!_assetBundlesToUnload.ContainsKey(key)) {
					_assetBundlesToUnload.Add(key, ab);
				}
			}

			ExecuteUnload();
		}

		/// <summary>
		/// 卸载Bundle.
		/// </summary>
		private void ExecuteUnload()
		{
			// The keys are copied first because RemoveLoadedAssetBundle removes entries from
			// _assetBundlesToUnload during the loop, and changing a dictionary while enumerating
			// it throws.
			string[] keys = _assetBundlesToUnload.Keys.ToArray();

			for (int i = 0, length = keys.Length; i < length; ++i) 
			{
				var key = keys[i];
				var ab = _assetBundlesToUnload[key];

				RemoveLoadedAssetBundle(key); //要先从集合中移除后，再卸载，不然队列中可能会读取到实例化的Bundle.

				//卸载.
				if (ab != null) {
					// Unload(false) releases the bundle while keeping objects already loaded from
					// it.
					ab.Unload(false);
				}
			}

			_assetBundlesToUnload.Clear();
		}

		/// <summary>
		/// Queue the specified resource. Queued assets don't get downloaded until Execute is called
		/// </summary>
		/// <param name="resItem"></param>
		/// <param name="queueKey">队列的Key</param>
		private void Enqueue(ResourceItem resItem, int queueKey)
		{
			if (!_loadingQueue.ContainsKey(queueKey)) {
				return;
			}

			Queue<ResourceItem> queue = _loadingQueue[queueKey].queue;

			// For example, asset path "ui/main" becomes "ui/main.unity3d", the key used for the
			// manifest lookup and for _queuedAssets.
			var assetBundlePath = resItem.assetPath + ".unity3d";

			var versionManager = Singleton<VersionManager>.Instance;

			//后台线程无法使用manifest.
		    if (Application.isPlaying) {
				var assetBundleManifest = versionManager.assetBundleManifest;

                //优先加载所需的Dependencies.
				if (assetBundleManifest != null) {
					// GetAllDependencies is transitive and each dependency recurses, so a bundle
					// can be queued several times. _queuedAssets only stops its bytes being
					// counted twice, and Execute skips repeats once the bundle is loaded, without
					// stepping progress.
					var deps = assetBundleManifest.GetAllDependencies(assetBundlePath);
					var depsCount = deps.Length;
					if (depsCount > 0) {
						for (int i = 0; i < depsCount; i++) {
                            Enqueue(new ResourceItem(Utils.GetPathWithoutExtension(deps[i]), null, false, false), queueKey);
						}
					}
				}
			}

			var verInfo = versionManager.GetVersionInfo(resItem.assetPath);

			// An item with no version entry adds no progress bytes but is still queued.
			if (!verInfo.item.Equals(default(VersionItem))) {
                if (verInfo.isAssetBundle) {
                    //已经将要加载的Bundle存放在队列中.
				    if (!_queuedAssets.Contains(assetBundlePath)) {
					    var fileSizeInBytes = verInfo.item.fileSize;	//这里取Manifest文件所打包的文件**压缩前大小**作为进度的依据.

					    _loadingBytes.Add(new KeyValuePair<string, long>(resItem.assetPath, fileSizeInBytes));
					    _totalBytes += fileSizeInBytes;
					    _totalSteps++;
				    }
                } else {
                    //加载Manifest的Dependencies文件.
                    var assetName = Utils.GetPathWithoutExtension(verInfo.item.assetBundlePath);
                    // The equality check stops an item from re-enqueueing itself. Otherwise the
                    // asset named by its bundle path is queued ahead of it.
                    if (!assetName.Equals(resItem.assetPath)) {
                        Enqueue(new ResourceItem(assetName, null, false, false), queueKey);
                    }
                }
			}

			_queuedAssets.Add(assetBundlePath);

			resItem.versionType = verInfo.type; //这里根据ResourceItem中所缓存的版本类型赋值.
		    queue.Enqueue(resItem);
		}

		/// <summary>
		/// 执行队列
		/// </summary>
		/// <param name="queueKey"></param>
		private void Execute(int queueKey)
		{
			if (!_loadingQueue.ContainsKey(queueKey))
				return;

			// QueueItem is a struct, but its queue field is a reference, so dequeuing through this
			// copy changes the stored queue.
			var queueItem = _loadingQueue[queueKey];
			var queue = queueItem.queue;

			var vm = Singleton<VersionManager>.Instance;

			while (queue.Count > 0) 
			{
				_loadingStartTime = Utils.CurrentTime();

				var resItem = queue.Dequeue();
				var assetName = resItem.assetPath;

				var verInfo = vm.GetVersionInfo(assetName);

				// Resource items need no download and only advance progress.
				if (verInfo.type == VersionData.Type.Resource) {
					MoveNext(assetName, verInfo);

					continue;
				}

				/**********加载AssetBundle文件***********/
				string assetBundleName = verInfo.item.assetBundlePath;
				string realPath = (verInfo.type == VersionData.Type.Remote) ?
						string.Format("{0}/{1}?{2}", vm.remoteVersionPath, assetBundleName, verInfo.item.version) : 
						string.Format("{0}{1}/{2}", "file:///", vm.localVersionPath, assetBundleName);

					// An already-loaded bundle is skipped without calling MoveNext.
					if (IsAssetBundleLoaded(assetBundleName)) {
						continue;
					}

					// When the local copy is missing, the path falls back to streamingAssetsPath
					// plus the platform folder.
					if (verInfo.type == VersionData.Type.Local && !File.Exists(vm.localVersionPath + "/" + assetBundleName)){
						realPath = string.Format("{0}/{1}/{2}", VersionManager.streamingAssetsPath, vm.platform, assetBundleName);
					}

					// A bundle is recorded only when there is no error and it was not loaded in
					// the meantime; a null bundle is still recorded under its key. Progress then
					// advances and Execute re-enters for the next item.
					Load(realPath, www => {
						if (!IsAssetBundleLoaded(assetBundleName) &&
							string.IsNullOrEmpty(www.error)) 
						{
							AddLoadedAssetBundle(assetBundleName, www.assetBundle);

							if (www.assetBundle == null) {
								if (FrameworkConst.Debug){
									DebugEx.LogWarning("Load Warning: www.assetBundle is null - {0}", realPath);
								}
							}else
							{
								if (resItem.loadAll) {
									www.assetBundle.LoadAllAssets();
								}

								if (verInfo.type == VersionData.Type.Remote) {
									// A remote download is written to the local copy via
									// SyncLocalAssetFile.
									vm.SyncLocalAssetFile(www.url, www.bytes);
								}
							}
						}

						MoveNext (assetName, verInfo);

						//Next....
						Execute(queueKey);
					}, queueItem.ignoreError);

				// Returning here keeps one load outstanding per queue; the callback continues the
				// loop.
				return;
			}

			//dispatch event.
			if (queue.Count == 0) {
				OnLoadCompleted(queueKey);
			}
		}

		private void MoveNext(string assetName, VersionInfo verInfo)
		{
			if (_currentStep < _totalSteps) {
				var pair = _loadingBytes[_currentStep];
				var byteSize = pair.Value;

				_bytesDownloaded += byteSize;
				
				_currentStep++;
			}
		}
		
		/// <summary>
		/// 判断所需Key的AssetBundle是否已经加载？
		/// </summary>
		/// <param name="key"></param> 
		/// <returns></returns>
		public bool IsAssetBundleLoaded(string key) 
		{
			if (string.IsNullOrEmpty(key)) {
				return false;
			}

			key = key.ToLower();
			
			return _loadedAssetBundles.ContainsKey(key);
		}

		/// <summary>
		/// 添加已加载的AB.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="ab"></param>
		private void AddLoadedAssetBundle(string key, AssetBundle ab) 
		{
			key = key.ToLower();

			if (IsAssetBundleLoaded(key) == false) {
				// Flags are chosen by the first match: streamed scene gives Preload, a key
				// containing the packing name gives Never, a key containing the sound path gives
				// Unused, and anything else, including a null bundle, gives Immediately.
				var flag = UnloadFlag.Immediately;

				if (ab != null) {
					if (ab.isStreamedSceneAssetBundle) {
						flag = UnloadFlag.Preload;	
					}else if (key.Contains(FrameworkConst.AssetBundlePackingName.ToLower())) {
						flag = UnloadFlag.Never;	//预加载的Manifest配置文件不需要释放（因为该部分也可能作为Dependencies）.
					} else if (key.Contains(FrameworkConst.SoundPath.ToLower())) {
						flag = UnloadFlag.Unused;	//声音文件需要释放需要释放.
					}
				}

				_loadedAssetBundles.Add(key, new KeyValuePair<UnloadFlag, AssetBundle>(flag, ab));
			}

			//如果即将要释放.
			if (_assetBundlesToUnload.ContainsKey(key)) {
				_assetBundlesToUnload.Remove(key);
			}
		}

		private void RemoveLoadedAssetBundle(string key)
		{
			key = key.ToLower();

			if (_loadedAssetBundles.ContainsKey(key)) {
				_loadedAssetBundles.Remove(key);
			}

			if (_assetBundlesToUnload.ContainsKey(key)) {
				_assetBundlesToUnload.Remove(key);
			}
		}

		/// <summary>
		/// 获取加载的AssetBundle.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public AssetBundle GetLoadedAssetBundle(string key) 
		{
			key = key.ToLower();

			KeyValuePair<UnloadFlag, AssetBundle> item;
			
			if (_loadedAssetBundles.TryGetValue(key, out item) == false) {
				return null;
			}

			return item.Value;
		}

		private void OnLoadCompleted(int queueKey) 
		{
			if (!_loadingQueue.ContainsKey(queueKey)) {
				return;
			}

			var queueItem = _loadingQueue[queueKey];
			_loadingQueue.Remove(queueKey);

			// Completion is global: other active queues keep the progress and _queuedAssets
			// intact.
			bool complete = _loadingQueue.Count == 0;

			if (complete) 
			{
				ResetProgress();

				// After the reset, both values are set to at least 1, so the ProgressInfo getter
				// reports 1/1 = 1.0 until the next queue starts.
				_totalBytes = Math.Max(_totalBytes, 1);
				_bytesDownloaded = _totalBytes;

				// Cleared so bundles queued later are counted for progress again.
				_queuedAssets.Clear();
			}
			
			// The callback runs after the progress reset but before the Immediately-flagged
			// bundles are unloaded, so it can still read assets from them. A queue the callback
			// starts leaves its bundles loaded and isLoading set until that queue completes.
			if (queueItem.callback != null) {
				queueItem.callback();
			}

			if (complete && _loadingQueue.Count == 0) {
				UnloadAssetBundles(UnloadFlag.Immediately);

				isLoading = false;
			}
		}

		/// <summary>
		///加载队列的Item
		/// </summary>
		struct QueueItem
		{
			/// <summary>
			/// Items waiting to load for one queue key, in dependency-first order.
			/// </summary>
			public Queue<ResourceItem> queue;
			public Action callback;
			public bool ignoreError;

			public QueueItem(Action callback, bool ignoreError)
			{
				queue = new Queue<ResourceItem>();
				this.callback = callback;
				this.ignoreError = ignoreError;
			}
		}
	}

}

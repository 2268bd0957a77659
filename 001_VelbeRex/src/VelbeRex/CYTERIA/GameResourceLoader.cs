/*
 * Static startup helpers for resource loading. UnpackBuiltInResources compares a number in the
 * bundled platform .nfo file with the copy kept in persistent storage. When the bundled number is
 * newer, or no copy exists, it wipes persistent storage, unpacks the bundled data with
 * AssetBundlePacker and polls progress on a timer; afterwards it saves the .nfo and invokes the
 * stored callback. HotUpdate chooses which remote resources to download, sums their sizes and, if
 * there are any, asks the player before loading them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TordeZo;
using UnityEngine.Events;

namespace VelbeRex.CYTERIA
{
    public class GameResourceLoader : ResourceLoader
    {
        public static int retryCountForToast = 3;

        private static IProgressUnit _unpackProgressUnit;
        private static TimerEvent _unpackTimerEvent;
        private static string _unpackResourceInfoPath;
        private static string _localResourceInfoPath;
        private static string _nfoText;
        private static UnityEngine.Events.UnityAction _unpackPackageCallback;

        public static void OnError(IEvent evt)
        {
            var loader = (Loader)evt.Target;
            if (loader.retryCount > retryCountForToast)
            {
            }
        }

        public static void OnComplete(IEvent evt)
        {
        }

        public static void HotUpdate(Action callback)
        {
            var versionManager = Singleton<VersionManager>.Instance;
            var remoteVersion = versionManager.remoteVersion;
            var remoteItems = remoteVersion.GetData();
            var packingName = FrameworkConst.AssetBundlePackingName.ToLower();
            var language = Singleton<LanguageManager>.Instance.LanguagePath.ToLower();
            // With packing name "assetbundles" and language path "lang", the prefix is
            // "assetbundles/lang_". A path such as "assetbundles/lang_fr" is then skipped below
            // unless the current language is "fr".
            var languagePrefix = packingName + "/" + language + "_";
            // Language bundles are named after the language path and end with the language: the
            // suffix is the current language's ("assetbundles/lang_en" for "en").
            var languageSuffix = "_" + Singleton<LanguageManager>.Instance.Language.ToLower();
            var resItemsToLoad = Singleton<ListPool<ResourceItem>>.Instance.Create();
            var remoteResPaths = new HashSet<string>();
            long totalSize = 0;

            foreach (var remoteItem in remoteItems)
            {
                var path = remoteItem.Key.ToLower();
                if (path.StartsWith(languagePrefix) && !path.EndsWith(languageSuffix))
                {
                    // Skip language-prefixed paths that do not end with the current language suffix
                    continue;
                }
                var remoteVersionItem = remoteVersion.GetVersionItem(path);
                if (!string.IsNullOrEmpty(remoteVersionItem.assetBundlePath))
                {
                    // the file in asset bundle, ignore
                    continue;
                }
                var versionInfo = versionManager.GetVersionInfo(path);
                var isRemote = versionInfo.type == VersionData.Type.Remote;
                var isPackingPath = path.Contains(packingName);
                // Each remote path is counted only once toward the download size, and the platform
                // entry is not counted.
                if (isRemote && !remoteResPaths.Contains(path) && !path.Equals(versionManager.platform))
                {
                    remoteResPaths.Add(path);
                    totalSize += remoteVersionItem.fileSize;
                }
                // Items are queued when they are remote or lie under the packing name. Non-remote
                // packing items are therefore loaded only when some remote size triggers the
                // prompt.
                if (!isPackingPath && !isRemote)
                {
                    continue;
                }
                var resItem = new ResourceItem(path);
                resItemsToLoad.Add(resItem);
            }
            // When nothing remote needs downloading, the pooled list goes straight back to the
            // pool and the callback runs without loading anything.
            if (totalSize > 0L)
            {
                var lang = Singleton<LanguageManager>.Instance;
                SingletonMono<PopupManager>.Instance.ShowAlert(lang.Get("Loading.HotUpdateTitle")
                    , lang.Get("Loading.HotUpdateConfirm", new object[] { GameUtils.FormatFilesize(totalSize), App.GameConfig.GetString("Version") })
                    , () =>
                    {
                        SingletonMono<PopupManager>.Instance.ShowProgress(lang.Get("Loading.UpdatingGameResources"),
                            Singleton<ResourceManager>.Instance.resourceLoader);
                        Singleton<ResourceManager>.Instance.ClearCache();
                        // The list returns to the pool only in LoadList's completion callback.
                        // Languages are then reloaded through StartUpCommand.LoadLanguage, which
                        // receives the caller's callback.
                        Singleton<ResourceManager>.Instance.LoadList(resItemsToLoad, () =>
                        {
                            Singleton<ListPool<ResourceItem>>.Instance.Store(resItemsToLoad);
                            StartUpCommand.LoadLanguage(callback);
                        });
                    });
            }
            else
            {
                Singleton<ListPool<ResourceItem>>.Instance.Store(resItemsToLoad);
                callback.Invoke();
            }
        }

        /// <summary>
        /// 解包Built-In下的资源
        /// </summary>
        public static void UnpackBuiltInResources(UnityEngine.Events.UnityAction unpackPackageCallback)
        {
            _unpackPackageCallback = unpackPackageCallback;
            var platform = AppConst.Platform.ToLower();
            _unpackResourceInfoPath = string.Format("{0}/{1}.nfo", VersionManager.streamingAssetsPath, platform);
            // The local copy lives inside App.PersistentDataPath, so ResetPersistentDataPath
            // deletes it too. If the app stops mid-unpack, the next launch finds no local copy and
            // unpacks again.
            _localResourceInfoPath = string.Format("{0}/{1}.nfo", App.PersistentDataPath, platform);
            Singleton<ResourceManager>.Instance.resourceLoader.Load(_unpackResourceInfoPath, OnLoadNfoComplete, true);
        }

        private static void OnLoadNfoComplete(UnityEngine.WWW www)
        {
            if (string.IsNullOrEmpty(www.error))
            {
                _nfoText = www.text;
                var localNfoText = File.Exists(_localResourceInfoPath) ? File.ReadAllText(_localResourceInfoPath) : null;
                // Both files must hold a single integer, because long.Parse throws otherwise. A
                // bundled "105" against a local "104" triggers an unpack, while equal values skip
                // it.
                if (string.IsNullOrEmpty(localNfoText) || long.Parse(_nfoText) > long.Parse(localNfoText))
                {
                    ResetPersistentDataPath();
                    UnpackRes();
                    return;
                }
            }
            // Reached when the bundled file fails to load or is not newer; startup continues
            // without unpacking.
            _unpackPackageCallback.Invoke();
        }

        private static void ResetPersistentDataPath()
        {
            // The folder is recreated only if it existed; creating each unpacked file's directory
            // also creates any missing parents.
            if (Directory.Exists(App.PersistentDataPath))
            {
                Directory.Delete(App.PersistentDataPath, true);
                Directory.CreateDirectory(App.PersistentDataPath);
            }
        }

        private static void UnpackRes()
        {
            var packer = new AssetBundlePacker();
            // The target folder uses AppConst.Platform as written, while the .nfo file names use
            // its lower-case form.
            _unpackProgressUnit = packer.Unpack(VersionManager.streamingAssetsPath + "/data", App.PersistentDataPath + "/" + AppConst.Platform);
            _unpackTimerEvent = SingletonMono<TimerManager>.Instance.CreateTimer(CheckUnpackProgress, 0.2f, 0);
            SingletonMono<TimerManager>.Instance.AddTimer(_unpackTimerEvent);
            SingletonMono<PopupManager>.Instance.ShowProgress(App.GameConfig.GetString("LoadingText"), _unpackProgressUnit);
        }

        private static void CheckUnpackProgress(double time, double lastTime)
        {
            if (_unpackProgressUnit == null)
            {
                return;
            }
            // AssetBundlePacker reaches progress 1 only when the unpack ends, including when its
            // index fails to load. The .nfo is written before the callback, so the next launch
            // treats this unpack as done.
            if (_unpackProgressUnit.ProgressInfo.progress >= 1f)
            {
                SingletonMono<TimerManager>.Instance.RemoveTimer(_unpackTimerEvent);
                _unpackTimerEvent = null;
                _unpackProgressUnit = null;
                UnpackResCompleted();
                _unpackPackageCallback.Invoke();
            }
        }

        private static void UnpackResCompleted()
        {
            File.WriteAllText(_localResourceInfoPath, _nfoText);
            _nfoText = string.Empty;
        }
    }
}

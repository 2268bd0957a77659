/*
 * Caches loaded assets under lowercase "assetPath@typeName" keys and loads missing ones through a
 * ResourceLoader. LoadList skips items that are already cached, refreshing their cache time, and
 * asks the loader for the asset bundles of the rest. When that finishes, it loads and caches each
 * item that is flagged to be cached and has a type. Get reads only from this cache, so an asset
 * must be loaded with caching on before it can be fetched. UnloadUnusedAssets clears the cache,
 * unloads unused bundles and Unity resources, and runs the garbage collector, either all at once
 * or each on its own timer.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace TordeZo
{
    public class ResourceManager : Manager<ResourceManager>, IManager
    {
        /// <summary>
        /// Times of the last bundle unload, cache clear and GC run in UnloadUnusedAssets, in the
        /// units of Utils.CurrentTime; all start at zero.
        /// </summary>
        private double _lastUnloadResourceTime = 0;
        private double _lastUnrefCacheTime     = 0;
        private double _lastGcTime             = 0;
        public ResourceLoader resourceLoader   { get; private set; }
        /// <summary>
        /// Each entry holds the loaded object in cachedObject and, in cacheTime, the time it was
        /// cached or last requested through LoadList.
        /// </summary>
        private Dictionary<string, ResourceItem> _assetCache = new Dictionary<string, ResourceItem>();

        public ResourceManager() : base()
        {
            resourceLoader = new ResourceLoader();
        }

        /// <summary>
        /// Replaces the loader created by the constructor; existing cache entries are kept.
        /// </summary>
        public void SetResourceLoader(ResourceLoader resLoader)
        {
            resourceLoader = resLoader;
        }

        public void LoadList(IList<ResourceItem> resItems, UnityAction callback = null, bool ignoreError = true)
        {
            // An item whose asset path equals the runtime platform name, compared in lower case,
            // is skipped and not loaded.
            string platform = Utils.GetRuntimePlatform().ToLower();
            // Pooled list that is returned to the pool inside the completion callback, so it must
            // not be used after that callback.
            List<ResourceItem> resItemsToLoad = Singleton<ListPool<ResourceItem>>.Instance.Create();
            for (int i = 0, cnt = resItems.Count; i < cnt; ++i)
            {
                ResourceItem resItem = resItems[i];
                string path = resItem.assetPath.ToLower();
                if (path.Equals(platform))
                {
                    continue;
                }

                string typeName = resItem.type != null ? resItem.type.Name : null;
                // An item with no type is checked under its bare path key, without "@typeName".
                if (IsCached(resItem.assetPath, typeName))
                {
                    UpdateCacheTime(resItem.assetPath, typeName);
                    continue;
                }
                resItemsToLoad.Add(resItem);
            }
            // The callback runs when the loader reports the bundles as loaded; ignoreError is
            // passed through, so the loader decides whether it still runs after a failure.
            resourceLoader.LoadAssetBundlesByAssets( resItemsToLoad, delegate()
            {
                for (int i = 0, cnt = resItemsToLoad.Count; i < cnt; ++i)
                {
                    ResourceItem resItem = resItemsToLoad[i];
                    // Items flagged not to cache, or without a type, get their bundles loaded but
                    // no asset object is taken from them.
                    if (resItem.cache == false || resItem.type == null)
                    {
                        continue;
                    }
                    string key   = GetCacheKey(  resItem.assetPath, resItem.type.Name );
                    resItem.cachedObject = resourceLoader.LoadAsset(resItem.assetPath, resItem.type);
                    CacheAsset(            key, resItem );
                }

                Singleton<ListPool<ResourceItem>>.Instance.Store(resItemsToLoad);

                if (callback != null)
                {
                    callback();
                }
            }, ignoreError );
        }

        public void Load(ResourceItem resItem, UnityAction callback = null, bool ignoreError = true)
        {
            // Wraps the item in a one-element array and goes through LoadList, so the same skip
            // and caching rules apply.
            LoadList(new ResourceItem[]{resItem}, callback, ignoreError);
        }

        public void LoadJsonAsset(string jsonFile, Action<Data> callback, bool ignoreError = false)
        {
            // The text asset is dropped from the cache once its text has been handed to
            // JSON.Parse, so the JSON file is read and not kept.
            ResourceItem resItem = new ResourceItem(jsonFile, typeof(TextAsset), true, false);

            Load( resItem, delegate()
            {
                TextAsset jsonTextAsset = Get<TextAsset>(jsonFile, true);
                if (jsonTextAsset != null)
                {
                    JSON.Parse(jsonTextAsset.text, callback);
                }

                // Removes the same "jsonFile@textasset" key that Get used.
                Unref(GetCacheKey(jsonFile, resItem.type.Name));
                jsonTextAsset = null;
            }, ignoreError );
        }

        public void LoadJson(string jsonFile, Action<Data> callback, bool ignoreError = false)
        {
            // Reads the text through the loader's WWW-based load and bypasses the asset cache;
            // when the text is empty, the callback is never invoked.
            resourceLoader.Load(jsonFile, delegate(WWW www)
            {
                string text = www.text;
                if(!string.IsNullOrEmpty(text))
                {
                    JSON.Parse(text, callback);
                }
            }, ignoreError);
        }

        public T Get<T> (string assetName, bool unref = false) where T:UnityEngine.Object
        {
            return Get(assetName, typeof(T).Name, unref) as T;
        }

        public GameObject Get (string assetName, bool unref = false)
        {
            return Get<GameObject>(assetName, unref);
        }

        /// <summary>
        /// Returns null for an empty name and for any key that IsCached rejects, logging a warning
        /// when debugging. For example, Get&lt;GameObject&gt;("UI/Panel") looks up
        /// "ui/panel@gameobject".
        /// </summary>
        public object Get (string assetName, string typeName, bool unref = false)
        {
            if(string.IsNullOrEmpty(assetName))
            {
                return null;
            }

            var key = GetCacheKey(assetName, typeName);

            if (!IsCached(assetName, typeName))
            {
                if (FrameworkConst.Debug)
                {
                    DebugEx.LogWarning(string.Format("Resource [{0}] not exists", assetName));
                }
                return null;
            }

            return this._assetCache[key].cachedObject;
        }

        public string GetString (string assetName, bool unref = false)
        {
            // Tries the "@TextAsset" key first and falls back to the "@Object" key; these are
            // separate keys, so an asset cached under another type name is not found.
            var asset = Get<TextAsset>(assetName, unref) ?? Get<UnityEngine.Object>(assetName, unref);
            return asset != null ? asset.ToString() : null;
        }

        public void ClearCache()
        {
            this._assetCache.Clear();
        }

        /// <summary>
        /// The key is lowercased here, so callers may pass it in any case; a missing key is
        /// ignored.
        /// </summary>
        public void Unref (string key)
        {
            key = key.ToLower();
            if (!_assetCache.ContainsKey(key))
            {
                return;
            }

            _assetCache.Remove(key);
        }

        public bool IsCached(string assetName, string typeName)
        {
            var key =  GetCacheKey(assetName, typeName);
            if (!this._assetCache.ContainsKey(key))
            {
                return false;
            }
            if (this._assetCache[key] == null)
            {
                return false;
            }
            // An entry whose object is null, or whose ToString text is "null" in any case, counts
            // as not cached, so LoadList loads it again.
            if (this._assetCache[key].cachedObject == null || this._assetCache[key].cachedObject.ToString().ToLower() == "null")
            {
                return false;
            }
            return true;
        }

        public void UpdateCacheTime(string assetName, string typeName)
        {
            if (!this.IsCached(assetName, typeName))
            {
                return;
            }
            else
            {
                this._assetCache[GetCacheKey(assetName, typeName)].cacheTime = Utils.CurrentTime();
            }
        }

        /// <summary>
        /// Example: ("UI/Panel", "GameObject") gives "ui/panel@gameobject", and a null or empty
        /// type name gives just "ui/panel". Keys that differ only in case collide.
        /// </summary>
        private static string GetCacheKey(string assetPath, string typeName=null)
        {
            StringBuilder strBuilder = Singleton<StringBuilderPool>.Instance.Create();
            strBuilder.Append(assetPath);
            if (!string.IsNullOrEmpty(typeName))
            {
                strBuilder.Append('@').Append(typeName);
            }
            string result = strBuilder.ToString().ToLower();
            Singleton<StringBuilderPool>.Instance.Store(strBuilder);

            return result;
        }

        /// <summary>
        /// Returns at once while the loader is loading. With ResourceCacheLifeTime 60, a last clear
        /// at 100 and a current time of 170 clears the cache, because 70 &gt; 60. A setting of zero
        /// or less turns that step off unless force is true, and force defaults to true.
        /// </summary>
        public void UnloadUnusedAssets(bool force = true)
        {
            if(resourceLoader.isLoading) return;

            long currTime = Utils.CurrentTime();
            if(force || FrameworkConst.ResourceCacheLifeTime > 0 && currTime - _lastUnrefCacheTime > FrameworkConst.ResourceCacheLifeTime)
            {
                if(FrameworkConst.Debug) DebugEx.Log("****** ResourcesManager.Unref()");

                // The keys are copied first because Unref removes entries from the dictionary
                // being enumerated.
                string[] keys = _assetCache.Keys.ToArray();
                for(int i = keys.Length - 1; i >= 0; --i)
                {
                    Unref(keys[i]);
                }

                _lastUnrefCacheTime = currTime;
            }

            if(force || FrameworkConst.ResourceUnloadTime > 0 && currTime - _lastUnloadResourceTime > FrameworkConst.ResourceUnloadTime)
            {
                if(FrameworkConst.Debug) DebugEx.Log("****** Resources.UnloadUnusedAssets()");

                resourceLoader.UnloadAssetBundles(UnloadFlag.Unused);
                Resources.UnloadUnusedAssets();

                _lastUnloadResourceTime = currTime;
            }

            if(force || FrameworkConst.GcTime > 0 && currTime - _lastGcTime > FrameworkConst.GcTime)
            {
                if(FrameworkConst.Debug) DebugEx.Log("****** GC.Collect()");

                _lastGcTime = currTime;
                GC.Collect();
            }
        }

        /// <summary>
        /// The first entry stored under a key is kept while its object lives; a later item with the
        /// same key replaces it only once that object is missing or destroyed.
        /// </summary>
        private void CacheAsset(string key, ResourceItem resItem)
        {
            // The key is already complete, so it is passed with a null type name and is only
            // lowercased again.
            if(resItem == null || IsCached(key, null))
            {
                return;
            }

            resItem.cacheTime = Utils.CurrentTime();
            _assetCache[key] = resItem;
        }

    }

}

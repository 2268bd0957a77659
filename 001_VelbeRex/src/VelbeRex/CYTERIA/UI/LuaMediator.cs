/*
 * Runs a view mediator whose behaviour lives in a Lua module. Lifecycle calls, notification names
 * and notification handling are forwarded to same-named Lua functions of the module derived from
 * the mediator name. Before the view starts, RequireList asks the module for its preload entries,
 * turns them into resource items and at most one scene, and caches both per module in static
 * dictionaries so later mediators of that module skip the Lua call. LoadAssets loads those items,
 * then LoadScene opens the scene if there is one and reports completion. Start requires each
 * preloaded item and then calls the module's Start.
 */
namespace VelbeRex.CYTERIA.UI
{
    using TordeZo;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;

    public class LuaMediator : ViewMediator
    {
        public const int Layer = 1;
        public const string Name = "LuaMediator";
        /// <summary>
        /// Preload items cached per module name. An entry is added once, on the first RequireList
        /// for that module, and is never replaced, so later changes in the Lua list are not seen.
        /// </summary>
        private static Dictionary<string, List<TordeZo.ResourceItem>> _listPreloads = new Dictionary<string, List<TordeZo.ResourceItem>>();
        /// <summary>
        /// Each module's preload scene (null for none), kept beside its cached preload list.
        /// </summary>
        private static Dictionary<string, string> _preloadScenes = new Dictionary<string, string>();
        private LuaManager _luaManager = SingletonMono<LuaManager>.Instance;
        /// <summary>
        /// Set by RequireList and read by Start without a null check, so RequireList must have run
        /// before Start.
        /// </summary>
        private List<TordeZo.ResourceItem> _preloadList;
        /// <summary>
        /// Reused list that ListNotifications clears and refills on every call.
        /// </summary>
        private IList<string> _listNotifications = new List<string>();
        private string _moduleName;

        public LuaMediator(string mediatorName, string viewComponentAsset, int layer) : base(mediatorName ?? "LuaMediator", viewComponentAsset, layer)
        {
        }

        public LuaMediator(string mediatorName, string viewComponentAsset) : this(mediatorName, viewComponentAsset, Layer)
        {
        }

        public LuaMediator(string mediatorName, GameObject viewComponent, int layer) : base(mediatorName ?? "LuaMediator", viewComponent, layer)
        {
        }

        public LuaMediator(string mediatorName, GameObject viewComponent) : this(mediatorName, viewComponent, Layer)
        {
        }

        public string BindMediator(string scriptPath, GameObject viewGo)
        {
            string scriptFile = scriptPath + FrameworkConst.LuaExtension;
            // The new mediator's name is this instance's hash code, a bar and the script path,
            // e.g. hash 1234 and path "UI/Bag" give "1234|UI/Bag". It is returned at once, before
            // the script has loaded and the mediator is bound.
            string assetPath = GetHashCode() + "|" + scriptPath;
            ResourceItem pack = new ResourceItem(scriptFile, typeof(TextAsset), true, false);
            // Runs once the script asset is loaded, requiring the script before a new LuaMediator
            // is bound to viewGo under the returned name.
            UnityAction callback = delegate {
                _luaManager.Require(scriptFile, true);
                Singleton<TordeZo.UIManager>.Instance.BindMediator<LuaMediator>(viewGo, assetPath, null);
            };
            Singleton<ResourceManager>.Instance.Load(pack, callback, true);
            return assetPath;
        }

        public override void HandleNotification(INotification notification)
        {
            // Forwards only while started and shown, and Unity's null comparison also catches a
            // view object that has been destroyed. Name, body and target go to the module's
            // HandleNotification as three arguments.
            if (isStarted && state == ViewState.Show && !(viewObject == null))
            {
                _luaManager.CallFunction(moduleName, "HandleNotification", false, new object[] { notification.name, notification.body, notification.target });
            }
        }

        protected override void LoadAssets()
        {
            IList<ResourceItem> list = RequireList();
            // With nothing to preload the scene step runs at once; otherwise it runs as the
            // callback after the whole list has loaded.
            if (list == null || list.Count < 1)
            {
                LoadScene();
            }
            else
            {
                Singleton<ResourceManager>.Instance.LoadList(list, new UnityEngine.Events.UnityAction(LoadScene), true);
            }
        }

        private void LoadScene()
        {
            // preloadScene was set by the RequireList call in LoadAssets, and OnLoadCompleted
            // follows whether or not a scene was requested.
            if (preloadScene != null)
            {
                SceneUtils.LoadScene(preloadScene);
            }
            OnLoadCompleted();
        }

        public override void OnDestroy()
        {
            // Cleared before calling Lua so HandleNotification stops forwarding and a later
            // OnEnable does not restart this mediator.
            isStarted = false;
            _luaManager.CallFunction(moduleName, "OnDestroy", false, new object[] { this });
            base.OnDestroy();
        }

        public override void OnDisable()
        {
            base.OnDisable();
            _luaManager.CallFunction(moduleName, "OnDisable", false, new object[] { this });
        }

        public override void OnEnable()
        {
            base.OnEnable();
            // Only a mediator that started earlier is restarted, which requires its preloads and
            // calls the module's Start again.
            if (isStarted)
            {
                Start();
            }
        }

        public override IList<string> ListNotifications()
        {
            _listNotifications.Clear();
            // Each Lua return value is turned into a string, and a null result leaves the list
            // empty.
            object[] names = _luaManager.CallFunction(moduleName, "ListNotifications", true, new object[0]);
            if (names != null)
            {
                int index = 0;
                for (int j = names.Length; index < j; index++)
                {
                    _listNotifications.Add(names[index].ToString());
                }
            }
            return _listNotifications;
        }

        public override IList<TordeZo.ResourceItem> RequireList()
        {
            // TryGetValue sets _preloadList to null for an unknown module, which sends the first
            // mediator of a module into the Lua branch.
            _listPreloads.TryGetValue(moduleName, out _preloadList);
            if (_preloadList == null)
            {
                List<TordeZo.ResourceItem> list = new List<TordeZo.ResourceItem>();
                object[] entries = _luaManager.CallFunction(moduleName, "RequireList", true, new object[] { this });
                if (entries != null)
                {
                    int index = 0;
                    for (int j = entries.Length; index < j; index++)
                    {
                        // Each entry reads as path@type, e.g. "Sounds/click@AudioClip" gives path
                        // "Sounds/click" and type "audioclip". Anything after a second @ is
                        // ignored, and a missing type leaves the type name empty.
                        string[] parts = entries[index].ToString().Split(new char[] { '@' });
                        string typeName = (parts.Length <= 1) ? string.Empty : parts[1].ToLower();
                        string path = parts[0];
                        // Empty paths are skipped, as are paths that the Lua manager already
                        // reports as required.
                        if (!string.IsNullOrEmpty(path) && !_luaManager.IsRequired(path))
                        {
                            if (VersionManager.IsScene(path))
                            {
                                // Drops the first seven characters, the length of "Scenes" plus
                                // one separator, so "Scenes/Battle" becomes "Battle". If several
                                // entries are scenes, the last one wins.
                                preloadScene = path.Substring("Scenes".Length + 1);
                            }
                            else
                            {
                                Type assetType;
                                switch (typeName)
                                {
                                    case "audioclip":
                                        assetType = typeof(AudioClip);
                                        break;

                                    case "textasset":
                                        assetType = typeof(TextAsset);
                                        break;

                                    default:
                                        // Without a recognised type, a path ending in the Lua
                                        // extension loads as a TextAsset and any other path loads
                                        // as a GameObject.
                                        assetType = !path.EndsWith(FrameworkConst.LuaExtension) ? typeof(GameObject) : typeof(TextAsset);
                                        break;
                                }
                                list.Add(new TordeZo.ResourceItem(path, assetType, true, false));
                            }
                        }
                    }
                }
                _preloadList = list;
                // Both dictionaries get the module key together here, so the lookup below finds a
                // scene entry, possibly null, whenever the list is cached.
                _listPreloads.Add(moduleName, _preloadList);
                _preloadScenes.Add(moduleName, preloadScene);
            }
            // A later mediator of the module takes its scene from the cache too.
            preloadScene = _preloadScenes[moduleName];
            return _preloadList;
        }

        public override void SetState(ViewState newState)
        {
            // Only modules with a preload scene announce the change, sending OnStageEnable for
            // Show and OnStageDisable for any other state, and this happens before the base
            // applies it.
            if (preloadScene != null)
            {
                SendNotification((newState != ViewState.Show) ? "OnStageDisable" : "OnStageEnable");
            }
            base.SetState(newState);
        }

        public override void Start()
        {
            // A child waits until its parent is shown; otherwise nothing here runs, not even
            // base.Start.
            if ((parentMediator == null) || (parentMediator.state == ViewState.Show))
            {
                int index = 0;
                for (int j = _preloadList.Count; index < j; index++)
                {
                    // Every preloaded item is required before the module's Start is called.
                    _luaManager.Require(_preloadList[index].assetPath, false);
                }
                base.Start();
                _luaManager.CallFunction(moduleName, "Start", false, new object[] { this });
                AddListener("OnStateChangeComplete", new TordeZo.EventListener.Delegate(LuaMediator.OnStateChange));
            }
        }

        private static void OnStateChange(IEvent evt)
        {
        }

        public string preloadScene { get; private set; }

        private string moduleName
        {
            get
            {
                // Derived from mediatorName on first use and cached for later calls.
                if (_moduleName == null)
                {
                    _moduleName = LuaManager.GetModuleName(mediatorName);
                }
                return _moduleName;
            }
        }
    }
}

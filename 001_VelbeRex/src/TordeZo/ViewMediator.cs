/*
 * Binds a UI view GameObject to a mediator and runs its lifecycle. A view comes either as an
 * existing object or as an asset name whose prefab is loaded, pooled through GameObjectPool and
 * parented under a per-layer Canvas container from GetContainer. Initialize loads the prefab and
 * the RequireList resources, OnLoadCompleted creates or reuses the object, and OnCreate attaches
 * the ViewComponent. SetState and ApplyState move the view between None, Show, Hide and Close,
 * driving the animator params and dispatching state, OnInit, OnDisable and OnDestroy events.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

namespace TordeZo
{
    public class ViewMediator : Mediator, IViewMediator
    {
        /// <summary>
        /// Set only when the view came from the pool; DestroyViewComponent returns it there.
        /// </summary>
        protected GameObjectPoolItem viewPoolItem;
        protected ViewComponent viewComponent;
        protected RectTransform rectTransform;
        /// <summary>
        /// Filled by InitAnimators with the root's IAnimatorParam followed by those of its
        /// children.
        /// </summary>
        protected IList<IAnimatorParam> aniParams;

        /// <summary>
        ///     View 所附着的 UnityEngine.GameObject
        /// </summary>
        protected GameObject viewObject;

        /// <summary>
        /// True when the root has an IAnimatorParam; Hide and Close then wait for a later
        /// ApplyState instead of applying at once.
        /// </summary>
        protected bool hasRootAnimator;
        /// <summary>
        /// Handle of the pending delayed CreateFromAsset; 0 means none, and it is cleared when the
        /// call runs.
        /// </summary>
        private int _callLaterHandle;

        protected string viewObjectAsset;
        protected GameObject viewObjectPrefab;

        // Data

        protected int sortOrder;
        /// <summary>
        /// True for views built from an asset; only such views are reparented into a layer
        /// container, or destroyed outright when not pooled.
        /// </summary>
        protected bool isCreateFromAsset;

        protected static GameObject uiRoot;
        /// <summary>
        /// Applied to the container's RectTransform on every GetContainer call, so new values take
        /// effect the next time a container is fetched.
        /// </summary>
        public static Vector2 canvasOffsetMin = Vector2.zero;
        public static Vector2 canvasOffsetMax = Vector2.zero;


        /// <summary>
        ///     构建的时候如果传入的是对象则直接使用，传入的是资源名则从资源中加载对象实例。
        ///     通过 "|"符号可实现入口Asset读取不同子Asset。
        /// </summary>
        public ViewMediator(string mediatorName, string viewObjectAsset, int layer)
            : this(mediatorName, null, viewObjectAsset, layer)
        {
        }

        public ViewMediator(string mediatorName, GameObject viewObject, int layer)
            : this(mediatorName, viewObject, null, layer)
        {
        }

        /// <summary>
        ///     ViewMediator 构造器
        /// </summary>
        /// <param name="mediatorName">Mediator的名字默认使用 MediatorName</param>
        /// <param name="viewObject">View的实例</param>
        /// <param name="viewObjectAsset">View 的 资源名字</param>
        /// <param name="sortOrder">View 所在的层</param>
        private ViewMediator(string mediatorName, GameObject viewObject, string viewObjectAsset, int sortOrder)
            : base(mediatorName)
        {
            // An existing object takes precedence; the asset name is then only stored.
            isCreateFromAsset = viewObject == null;

            this.mediatorName = mediatorName ?? Name;
            this.viewObjectAsset = viewObjectAsset;
            this.viewObject = viewObject;
            this.sortOrder = sortOrder;

            // Both states start at None so the first ApplyState sees a change.
            lastState = state = ViewState.None;
        }

        // Properties
        protected IViewMediator parentMediator { get; private set; }

        /// <summary>
        ///     获取/设置 完成实例化绑定事件的 Unity3D Object.
        /// </summary>
        public virtual GameObject ViewObject
        {
            get { return viewObject; }
            set { viewObject = value; }
        }

        /// <summary>
        /// Override to list resources that must load before the view is created; null or empty goes
        /// straight to OnLoadCompleted.
        /// </summary>
        public virtual IList<ResourceItem> RequireList()
        {
            return null;
        }

        public ViewState state { get; protected set; }

        public ViewState lastState { get; protected set; }

        public virtual string ViewObjectAsset
        {
            get { return viewObjectAsset; }
        }

        /// <summary>
        ///     获取/设置 是否被start调用过
        /// </summary>
        public bool isStarted { get; protected set; }

        /// <summary>
        /// Returns the Canvas container for a layer, cached per layer. A missing cached object is
        /// looked up under the UI root as "Layer&lt;n&gt;". If that is absent, a new one is created
        /// with a Canvas that overrides sorting with sortingOrder equal to the layer, and with
        /// stretched anchors when it has a RectTransform, so layer 3 gives "Layer3" drawn at order
        /// 3.
        /// </summary>
        public static GameObject GetContainer(int layer)
        {
            GameObject container = null;

            var hasContainer = containers.ContainsKey(layer);
            if (hasContainer)
            {
                container = containers[layer];
            }

            // The string check also treats an object whose string form is "null" as missing.
            if (container == null || (container + "") == "null")
            {
                if (uiRoot == null || (uiRoot + "") == "null")
                {
                    uiRoot = GameObject.Find(FrameworkConst.UIRootName);
                }

                var containerName = "Layer" + layer;
                var rectTransform = uiRoot.transform.Find(containerName) as RectTransform;
                if (rectTransform != null)
                {
                    container = rectTransform.gameObject;
                }
                else
                {
                    container = new GameObject(containerName);
                    container.transform.SetParent(uiRoot.transform);

                    container.AddComponent<Canvas>();
                    container.AddComponent<GraphicRaycaster>();
                    rectTransform = container.transform as RectTransform;
                    if (rectTransform != null)
                    {
                        rectTransform.anchorMin = Vector2.zero;
                        rectTransform.anchorMax = Vector2.one;
                        rectTransform.localScale = Vector3.one;
                    }

                    var canvas = container.GetComponent<Canvas>();
                    canvas.overrideSorting = true;
                    canvas.sortingOrder = layer;
                }
            }

            // The entry is removed and re-added so the cache always holds the object returned
            // here.
            if (hasContainer)
            {
                containers.Remove(layer);
            }
            containers.Add(layer, container);

            var trans = container.transform as RectTransform;
            if (trans != null)
            {
                if (!trans.offsetMin.Equals(canvasOffsetMin))
                {
                    trans.offsetMin = canvasOffsetMin;
                }

                if (!trans.offsetMax.Equals(canvasOffsetMax))
                {
                    trans.offsetMax = canvasOffsetMax;
                }
            }

            return container;
        }

        /// <summary>
        /// Static and keyed by mediatorName, so mediators with the same name share one list, and
        /// one StoreGameObjectPoolItems call releases all of it.
        /// </summary>
        protected static Dictionary<string, IList<GameObjectPoolItem>> gameObjectPoolItems =
            new Dictionary<string, IList<GameObjectPoolItem>>();

        protected static Dictionary<int, GameObject> containers = new Dictionary<int, GameObject>();
        /// <summary>
        /// Fetched once when the mediator is constructed; a null pool makes
        /// StoreGameObjectPoolItems release nothing, and a null provider disables delayed creation.
        /// </summary>
        private GameObjectPool _gameObjectPool = SingletonMono<GameObjectPool>.Instance;
        private CoroutineProvider _coroutineProvider = SingletonMono<CoroutineProvider>.Instance;

        public void AddGameObjectPoolItem(GameObjectPoolItem poolItem)
        {
            if (!gameObjectPoolItems.ContainsKey(mediatorName))
            {
                gameObjectPoolItems.Add(mediatorName, new List<GameObjectPoolItem>());
            }

            gameObjectPoolItems[mediatorName].Add(poolItem);
        }

        // Function
        /// <summary>
        ///     资源释放，Normalized 所有与此相关的 GameObject；
        /// </summary>
        public void StoreGameObjectPoolItems()
        {
            if (_gameObjectPool != null && gameObjectPoolItems.ContainsKey(mediatorName))
            {
                for (int i = 0, imax = gameObjectPoolItems[mediatorName].Count; i < imax; i++)
                {
                    _gameObjectPool.Store(gameObjectPoolItems[mediatorName][i]);
                }

                gameObjectPoolItems.Remove(mediatorName);
            }
        }

        public void SetParent(IViewMediator viewMediator)
        {
            parentMediator = viewMediator;
        }

        /// <summary>
        ///     初始化视图
        /// </summary>
        public virtual void Initialize()
        {
            if (viewObject != null)
            {
                LoadAssets();
            }
            else
            {
                // Text after the first '|' is the prefab path: "Main|UI/Shop" loads "UI/Shop", and
                // a name without '|' is used whole. The load callback is LoadAssets, so the
                // required resources load after the prefab.
                var prefabPathStart = viewObjectAsset.IndexOf('|');
                if (prefabPathStart < 0)
                {
                    prefabPathStart = 0;
                }
                else
                {
                    prefabPathStart++;
                }

                var prefabPath = viewObjectAsset.Substring(prefabPathStart);
                var resourceItem = new ResourceItem(prefabPath, typeof(GameObject));
                Singleton<ResourceManager>.Instance.Load(resourceItem, LoadAssets);
            }
        }

        public virtual void SetLayer(int layer)
        {
            // Does nothing until the view object exists.
            if (ViewObject == null)
            {
                return;
            }

            var container = GetContainer(layer);
            ViewObject.transform.SetParent(container.transform);
        }

        /// <summary>
        ///     加载资源
        /// </summary>
        protected virtual void LoadAssets()
        {
            var resourceItems = RequireList();

            if (resourceItems == null || resourceItems.Count < 1)
            {
                OnLoadCompleted();
            }
            else
            {
                Singleton<ResourceManager>.Instance.LoadList(resourceItems, OnLoadCompleted);
            }
        }

        /// <summary>
        ///     从后台资源对象池创建ViewObject
        /// </summary>
        protected virtual void CreateViewObject()
        {
            // Uses the same '|' rule (IndexOf returns -1, so +1 keeps the whole name), while the
            // pool key is the full asset name, including the part before '|'.
            viewObjectPrefab = Singleton<ResourceManager>.Instance.Get<GameObject>(viewObjectAsset.Substring(viewObjectAsset.IndexOf('|') + 1));
            if (viewObjectPrefab == null)
            {
                return;
            }

            viewPoolItem = SingletonMono<GameObjectPool>.Instance.Create(viewObjectAsset, viewObjectPrefab);
            viewObject = viewPoolItem.gameObject;
        }

        /// <summary>
        ///     加载资源完成回调
        /// </summary>
        protected virtual void OnLoadCompleted()
        {
            // The first branch builds from the prefab. It activates the pooled object and prepares
            // the animators. When a delay and an active CoroutineProvider exist, it defers
            // parenting and OnCreate by createDelay seconds, cancelling any earlier pending call.
            if (viewObject == null)
            {
                CreateViewObject();

                // Both checks stop silently, when the prefab is not in ResourceManager or when the
                // pool gave no object.
                if (viewObjectPrefab == null)
                {
                    return;
                }

                if (viewObject == null)
                {
                    return;
                }

                viewObject.SetActive(true);

                InitAnimators();
                if (createDelay > 0 && _coroutineProvider != null && _coroutineProvider.isActiveAndEnabled)
                {
                    CancelCallLater();
                    _callLaterHandle = _coroutineProvider.CallLater(CreateFromAsset, createDelay);
                }
                else
                {
                    CreateFromAsset();
                }
            }
            else
            {
                // The second branch covers a passed-in object or one kept from an earlier load. An
                // asset view is reparented; if it is inactive it is only activated, otherwise
                // Start and OnEnable run directly. OnCreate runs while no ViewComponent exists,
                // and a passed-in object that already has a component just gets Start and
                // OnEnable.
                InitAnimators();
                if (isCreateFromAsset)
                {
                    var container = GetContainer(sortOrder);
                    SetViewObjectParent(container);
                    if (!viewObject.activeInHierarchy)
                    {
                        viewObject.SetActive(true);
                    }
                    else
                    {
                        Start();
                        OnEnable();
                    }
                }
                if (viewComponent == null)
                {
                    OnCreate();
                }
                else if (!isCreateFromAsset)
                {
                    Start();
                    OnEnable();
                }

                // OnInit is dispatched here whenever the object already existed; the deferred path
                // sends it from CreateFromAsset instead.
                DispatchEvent(new Event("OnInit", null, this));
            }
        }

        /// <summary>
        /// Seconds to wait before CreateFromAsset; 0 or less creates within the same call.
        /// </summary>
        protected float createDelay = 0.1f;

        private void CreateFromAsset()
        {
            // Cleared first because this is the delayed call itself, so CancelCallLater will not
            // target a spent handle.
            _callLaterHandle = 0;
            var container = GetContainer(sortOrder);
            // If the container or the object is gone when the delay ends, nothing is parented and
            // OnInit is not sent.
            if (container == null)
            {
                return;
            }

            if (viewObject == null)
            {
                return;
            }

            SetViewObjectParent(container);
            isCreateFromAsset = true;
            OnCreate();

            DispatchEvent(new Event("OnInit", null, this));
        }


        public void SetViewObjectParent(GameObject container)
        {
            if (viewObject == null)
            {
                return;
            }

            // After reparenting, the local position, the scale and, for RectTransforms, the
            // offsets are copied from the prefab. Any exception is caught and logged only when
            // FrameworkConst.Debug is set, so a failure midway leaves the object reparented with
            // only some values copied.
            try
            {
                viewObject.transform.SetParent(container.transform);
                viewObject.transform.localPosition = viewObjectPrefab.transform.localPosition;
                viewObject.transform.localScale = viewObjectPrefab.transform.localScale;

                var rectTrans = viewObject.transform as RectTransform;
                if (rectTrans != null)
                {
                    var prefabRectTrans = viewObjectPrefab.transform as RectTransform;
                    if (prefabRectTrans != null)
                    {
                        rectTrans.offsetMin = prefabRectTrans.offsetMin;
                        rectTrans.offsetMax = prefabRectTrans.offsetMax;
                    }
                }
            }
            catch (System.Exception e)
            {
                if (FrameworkConst.Debug)
                {
                    DebugEx.Log(e.ToString());
                }
            }
        }

        /// <summary>
        ///     对ViewObject组件进行初始化
        /// </summary>
        private void OnCreate()
        {
            // 初始化ViewComponent
            if (viewComponent == null)
            {
                // The component is looked up before being added, so a prefab that already carries
                // one is reused; SetMediator links it back to this mediator.
                viewComponent = viewObject.GetComponent<ViewComponent>();
                if (viewComponent == null)
                {
                    viewComponent = viewObject.AddComponent<ViewComponent>();
                }
                viewComponent.SetMediator(this);
            }

            // Set Show
            SetState(ViewState.Show);

            // Becoming the last sibling draws the view above the other views in its container.
            if (isCreateFromAsset && viewObject)
            {
                viewObject.transform.SetAsLastSibling();
            }

            Start();
        }

        /// <summary>
        ///     设置视图 View 的状态 ViewState.[Show | Hide | Close]
        /// </summary>
        /// <param name="newState">新的状态，见ViewState: Show | Hide | Close</param>
        public virtual void SetState(ViewState newState)
        {
            // Showing while the parent mediator is not shown becomes an immediate Close: OnInit is
            // dispatched, the close runs, and ApplyState is called right away even with a root
            // animator.
            if (newState == ViewState.Show && parentMediator != null && parentMediator.state != ViewState.Show)
            {
                DispatchEvent(new Event("OnInit"));
                SetState(ViewState.Close);
                ApplyState();
                return;
            }

            // Repeating the current state is ignored, except Close, which runs again each time.
            if (state == newState && newState != ViewState.Close)
            {
                return;
            }


            // Any target other than Show cancels a pending delayed creation; Close also returns
            // the pooled objects registered under this mediatorName.
            if (newState != ViewState.Show)
            {
                CancelCallLater();

                if (newState == ViewState.Close)
                {
                    StoreGameObjectPoolItems();
                }
            }

            DispatchEvent(new Event("OnStateChangeStart", newState));

            // Animator params only hear about changes into or out of Show, so Hide to Close does
            // not animate.
            if (state == ViewState.Show || newState == ViewState.Show)
            {
                if (aniParams != null && aniParams.Count > 0)
                {
                    for (int i = 0, max = aniParams.Count; i < max; i++)
                    {
                        var animatorParam = aniParams[i];
                        if (animatorParam != null)
                        {
                            animatorParam.SetState(newState);
                        }
                    }
                }
            }

            state = newState;


            // With a root animator, Hide and Close stop here with state updated but the object
            // untouched until ApplyState is called.
            if (newState == ViewState.Show || !hasRootAnimator)
            {
                ApplyState();
            }
        }

        public void ApplyState()
        {
            // OnStateChangeComplete is sent on every call; the object changes only when state
            // differs from lastState.
            DispatchEvent(new Event("OnStateChangeComplete", state));

            if (viewObject == null || lastState == state)
            {
                return;
            }

            switch (state)
            {
                case ViewState.Show:
                    viewObject.SetActive(true);
                    break;
                case ViewState.Hide:
                    viewObject.SetActive(false);
                    // Events go out before RemoveAllListeners so current listeners still receive
                    // OnDisable or OnDestroy.
                    DispatchEvent(new Event("OnDisable", null, this));
                    RemoveAllListeners();

                    break;
                case ViewState.Close:
                    DestroyViewComponent();
                    DispatchEvent(new Event("OnDestroy", null, this));
                    RemoveAllListeners();
                    break;
            }

            lastState = state;
        }

        /// <summary>
        ///     第一次开始时执行，回收池恢复对象时不会再执行
        /// </summary>
        public virtual void Start()
        {
            isStarted = true;
        }

        /// <summary>
        ///     每次Enable 时会执行
        /// </summary>
        public virtual void OnEnable()
        {
            // Show is requested only after Start has run, so an enable before Start has no effect.
            if (isStarted)
            {
                SetState(ViewState.Show);
            }
        }

        /// <summary>
        ///     onDisable 掉的时候执行…… 当回收池回收对象的时候会自动 disable
        /// </summary>
        public virtual void OnDisable()
        {
            CancelCallLater();
            // Sets state without events or ApplyState and leaves lastState as it was, so a later
            // SetState(Show) is not skipped as a repeat.
            state = ViewState.Hide;
        }

        /// <summary>
        ///     释放掉后执行，回收池不会释放对象，需要手动调用
        /// </summary>
        public virtual void OnDestroy()
        {
            isStarted = false;
        }

        private void CancelCallLater()
        {
            if (_callLaterHandle != 0 && _coroutineProvider != null && _coroutineProvider.isActiveAndEnabled)
            {
                _coroutineProvider.CancelCallLater(_callLaterHandle);
            }
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        /// <summary>
        ///     释放掉当前 View
        /// </summary>
        public virtual void DestroyViewComponent()
        {
            // A pooled view goes back to GameObjectPool and gets OnDestroy, an unpooled asset view
            // is destroyed, and a passed-in object is left in place; both releasing branches set
            // viewObject to null.
            if (viewPoolItem != null)
            {
                SingletonMono<GameObjectPool>.Instance.Store(viewPoolItem);
                OnDestroy();
                viewObject = null;
            }
            else if (viewObject != null && isCreateFromAsset)
            {
                UnityEngine.Object.Destroy(viewObject);
                viewObject = null;
            }
        }

        /// <summary>
        ///     预制的动画参数，设置起始的状态为隐藏
        /// </summary>
        protected void InitAnimators()
        {
            if (aniParams == null)
            {
                aniParams = new List<IAnimatorParam>();
            }

            // Child params are collected only when the root itself has one; otherwise the list
            // stays empty and hasRootAnimator is false. The child list is borrowed from ListPool
            // and returned afterwards.
            lock (aniParams)
            {
                aniParams.Clear();
                if (viewObject == null)
                {
                    return;
                }
                var param = viewObject.GetComponent<IAnimatorParam>();
                if (param != null)
                {
                    hasRootAnimator = true;
                    aniParams.Add(param);
                    var childObjects = Singleton<ListPool<GameObject>>.Instance.Create();
                    Utils.GetChildObjects(viewObject, childObjects);
                    for (int i = 0, imax = childObjects.Count; i < imax; i++)
                    {
                        param = childObjects[i].GetComponent<IAnimatorParam>();
                        if (param != null)
                        {
                            aniParams.Add(param);
                        }
                    }
                    Singleton<ListPool<GameObject>>.Instance.Store(childObjects);
                }
                else
                {
                    hasRootAnimator = false;
                }
            }
        }
    }
}

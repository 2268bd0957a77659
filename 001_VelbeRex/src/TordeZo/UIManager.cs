/*
 * Manages UI panels as view mediators registered with the facade, named by the mediator type name
 * plus an optional asset path. Alongside the facade it keeps its own bookkeeping: the names it has
 * created, a parent-to-children map with its reverse, and a stack of exclusive panels where
 * opening one hides the current top. Opening and closing are chained through mediator events:
 * close callbacks run on OnDestroy or OnDisable, and an OnInit listener opens a panel's recorded
 * children after the panel initializes. It also loads effect prefabs and sprites through the
 * resource manager and applies them when loading finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using CALVEBEX;
using UObject = UnityEngine.Object;

namespace TordeZo
{
    public class UIManager : Manager<UIManager>, IManager
    {
        /// <summary>
        /// Used as a stack whose top is the last element. PeekMonopoly(index) counts down from that
        /// end, and PushMonopoly refuses to push the name already on top.
        /// </summary>
        private List<String> _monopolyStack = new List<string>();
        /// <summary>
        /// Names of mediators created through CreateMediator, kept in creation order. CloseAll
        /// walks it, and only DestroyMediator removes entries, so closing a panel leaves its name
        /// here.
        /// </summary>
        private List<String> _uiList = new List<string>();
        /// <summary>
        /// Maps a parent name to its child names in the order added. AddChild and RemoveFromParent
        /// keep this and _parentMap in step, so a child belongs to at most one parent.
        /// </summary>
        private Dictionary<String, List<String>> _childList = new Dictionary<string, List<string>>();
        /// <summary>
        /// Reverse of _childList: child name to parent name.
        /// </summary>
        private Dictionary<String, String> _parentMap = new Dictionary<string, string>();
        private ResourceManager _resourceManager = Singleton<ResourceManager>.Instance;

        /// <param name="monopoly">唯一模式，其他打开的界面都需要关闭</param>
        /// <param name="assetPath">资源路径</param>
        /// <param name="callback">回掉函数</param>
        /// <param name="parent">父级面板</param>
        /// <param name="closeBrothers">是否关闭父级界面下的其他界面</param>
        public String Open<T>(bool monopoly = false, String assetPath = null, Action callback = null, String parent = null, bool closeBrothers = true) where T : ViewMediator
        {
            //create mediator
            T mediator = CreateMediator<T>(assetPath);
            // CreateMediator returns an already registered mediator when the name matches.
            // Listeners left from earlier opens and closes, such as old OnInit or close callbacks,
            // are therefore cleared before new ones are attached.
            mediator.RemoveAllListeners();
            //parent
            String parentName = parent;
            //mediator name
            var mediatorName = mediator.MediatorName;
            //设置父级面板
            if (!String.IsNullOrEmpty(parentName))
            {
                // The parent is looked up with no asset path, so parent must be the full mediator
                // name as returned by Open, e.g. "ShopView@ui/shop".
                var parentMediator = GetMediator(parentName);
                mediator.SetParent(parentMediator);
                AddChild(parentName, mediatorName);
            }

            //打开操作
            Action openMediator = () =>
            {
                //设置唯一模式
                if (monopoly)
                {
                    // PushMonopoly skips this when the name is already on top, so reopening the
                    // current exclusive panel does not stack it twice.
                    PushMonopoly(mediator.MediatorName);
                }
                //打开子界面
                AddMediatorInitListeners(mediator);

                //添加回掉函数
                if (callback != null)
                    mediator.AddListener("OnInit", (a) => callback());

                //初始化mediator
                mediator.Initialize();
            };

            //获取同级面板，Close
            Action closeBrothersThenOpen = () =>
            {
                var brotherCount = 0;
                List<String> brotherList = null;

                //获取兄弟面板
                if (!String.IsNullOrEmpty(parentName) && closeBrothers)
                {
                    // The brothers are copied into a pooled list because each Close with destroy
                    // removes the child from the very list GetChilds returns, which would disturb
                    // a loop over it.
                    brotherList = Singleton<ListPool<string>>.Instance.Create();
                    var childs = GetChilds(parentName);
                    for (int i = 0, max = childs.Count; i < max; i++)
                    {
                        var childName = childs[i];
                        if (childName != mediatorName)
                        {
                            brotherList.Add(childName);
                        }
                    }
                    brotherCount = brotherList.Count;
                }

                // Only the close at index 0, the last one issued, carries openMediator, so the new
                // panel initialises after the final brother reports closed.
                if (brotherList != null && brotherCount > 0)
                {
                    //关闭兄弟面板
                    for (int i = brotherCount - 1; i >= 0; i--)
                    {
                        var childName = brotherList[i];
                        //关闭后打开界面
                        if (i == 0)
                            Close(childName, callback: openMediator, immediately: false);
                        else
                            Close(childName, immediately: false);
                    }
                    // The list goes back to the pool once every close is issued; the close
                    // callbacks capture only names and openMediator, not the list.
                    Singleton<ListPool<string>>.Instance.Store(brotherList);
                }
                else
                {
                    // An empty pooled list is still returned before opening straight away.
                    if (brotherList != null)
                        Singleton<ListPool<string>>.Instance.Store(brotherList);

                    //openMediator
                    openMediator();
                }
            };

            // When an exclusive page replaces another, closeBrothersThenOpen runs from the close
            // callback of the old page instead of straight away, so the two never show together.
            var closeLast = false;
            //唯一界面直接替换当前界面
            if (monopoly)
            {
                var current = PeekMonopoly();
                if (!String.IsNullOrEmpty(current) && current != mediator.MediatorName)
                {
                    // If the name on top is no longer registered, closeLast stays false and the
                    // panel opens directly.
                    var currentMediator = RetriveMediator(current);
                    if (currentMediator != null)
                    {
                        // The old page is closed with destroy false, so it is only hidden and
                        // stays on the monopoly stack, which lets BackMonopoly return to it. Its
                        // OnDisable event runs the callback.
                        closeLast = true;
                        //关掉当前显示的page界面
                        Close(currentMediator.MediatorName, false, callback: () => closeBrothersThenOpen());
                    }
                }
            }
            if (!closeLast)
            {
                closeBrothersThenOpen();
            }
            // The returned name includes "@assetPath" when one was given. It is what Close,
            // GetMediator and the parent argument expect.
            return mediator.MediatorName;
        }

        /// <summary>
        /// Removing before adding keeps OnOpenDelegate subscribed once when the same mediator comes
        /// through here again, as through repeated opens or BackMonopoly.
        /// </summary>
        private static void AddMediatorInitListeners(IEventDispatcher mediator)
        {
            mediator.RemoveListener("OnInit", OnOpenDelegate);
            mediator.AddListener("OnInit", OnOpenDelegate);
        }

        /// <summary>
        /// 创建页面控制器
        /// </summary>
        public T CreateMediator<T>(String assetPath = null, GameObject viewComponent = null) where T : ViewMediator
        {
            //create mediator
            var type = typeof(T);
            //mediator name
            var mediatorName = MakeMediatorName(type.Name, assetPath);
            // The name is built before assetPath falls back to the type's ViewComponentAsset. A
            // panel opened without a path is named by its type alone, e.g. "LoginView", while one
            // opened with "ui/login" becomes "LoginView@ui/login".
            if (String.IsNullOrEmpty(assetPath))
                assetPath = GetAssetPath(type);

            // A registered mediator of another type under the same name makes this cast throw.
            var mediator = (T)RetriveMediator(mediatorName);
            if (mediator == null)
            {
                // T needs a public constructor taking the name plus either a GameObject or a
                // string path, matching whichever array is built; Activator.CreateInstance selects
                // it by these argument types.
                var args = viewComponent != null ? new object[] { mediatorName, viewComponent } : new object[] { mediatorName, assetPath };

                mediator = (T)Activator.CreateInstance(type, args);

                //缓存名字
                if (!_uiList.Contains(mediatorName))
                    _uiList.Add(mediatorName);
            }
            else if (viewComponent != null)
            {
                // A reused mediator only gets its view object replaced when a component is passed;
                // otherwise it is returned as it was.
                mediator.ViewObject = viewComponent;
            }

            //register, 没有会新建一个
            facade.RegisterMediator(mediator);

            return mediator;
        }

        /// <summary>
        /// 绑定页面控制器，用于预制体里面带组件的界面
        /// </summary>
        public String BindMediator<T>(GameObject viewComponent, String assetPath = null, Action callback = null) where T : ViewMediator
        {
            // Unlike Open, binding sets no parent, touches neither the monopoly stack nor
            // siblings, and initializes the mediator at once.
            var mediator = CreateMediator<T>(assetPath, viewComponent);
            mediator.RemoveAllListeners();

            AddMediatorInitListeners(mediator);

            //添加回掉函数
            if (callback != null)
                mediator.AddListener("OnInit", (a) => callback());

            //初始化mediator
            mediator.Initialize();

            return mediator.MediatorName;
        }

        /// <summary>
        /// Static, so the same delegate is passed to every RemoveListener and AddListener call. On
        /// a mediator's OnInit it opens the children recorded for it, then unsubscribes itself so
        /// it fires once per subscription.
        /// </summary>
        private static void OnOpenDelegate(IEvent evt)
        {
            var mediator = evt.Target as IViewMediator;
            if (mediator == null) { return; }
            Singleton<UIManager>.Instance.OpenChilds(mediator.MediatorName);
            mediator.RemoveListener("OnInit", OnOpenDelegate);
        }

        //打开子面板
        private void OpenChilds(String mediatorName)
        {
            //打开子界面
            var childs = GetChilds(mediatorName);
            // Each child gets the same OnInit listener before initializing, so grandchildren open
            // after their own parent, walking the tree down level by level.
            for (int i = 0, max = childs.Count; i < max; i++)
            {
                var mediator = GetMediator(childs[i]);
                AddMediatorInitListeners(mediator);

                mediator.Initialize();
            }
        }

        /// <param name="destroy">是否销毁</param>
        /// <param name="assetPath">资源路径</param>
        /// <param name="callback">关闭结束回掉函数</param>
        public void Close(String mediatorName, Boolean destroy = true, String assetPath = null, Action callback = null, Boolean immediately = false)
        {
            // GetMediator recombines the name with assetPath, so pass either the full name with no
            // path or the type name with its path.
            var mediator = GetMediator(mediatorName, assetPath);
            if (mediator == null)
            {
                // An unknown name still runs the callback, so chains waiting on it, like Open's
                // openMediator, go on.
                if (callback != null)
                    callback();
                return;
            }

            //销毁
            if (destroy)
            {
                //移除唯一模式记录
                if (mediator.MediatorName.Equals(PeekMonopoly()))
                {
                    // Destroying the panel on top of the exclusive stack pops it, then
                    // ClearMonopolyMediators empties the rest of the stack and sets each remaining
                    // mediator to Close. BackMonopoly pops first, so the panel it closes is no
                    // longer on top here.
                    PopMonopoly();
                    ClearMonopolyMediators();
                }

                //移除父子级关联
                RemoveFromParent(mediator.MediatorName);
            }

            //关闭子面板
            CloseChilds(mediator.MediatorName, destroy);

            //注册一次关闭回掉
            mediator.AddListener(destroy ? "OnDestroy" : "OnDisable", (a) =>
            {
                // Registered before the state changes so it is in place for the close event. The
                // callback runs after OnDestroy when destroying and after OnDisable when hiding.
                if (callback != null)
                    callback();
            });

            //距离关闭是否已经结束
            var alreadyClosed = (immediately && mediator.state == ViewState.Close) || mediator.state == ViewState.Hide;

            // alreadyClosed is read before SetState changes the state. A panel already hidden, or
            // already closed when immediately is set, has ApplyState called at once; otherwise
            // only the target state is recorded here. Example: Close("Bag", false) on a hidden Bag
            // sets Hide and applies it immediately.
            mediator.SetState(destroy ? ViewState.Close : ViewState.Hide);

            if (alreadyClosed)
            {
                mediator.ApplyState();
            }
        }

        /// <param name="destroy">destroy</param>
        /// <param name="excludes">mediatorName exclude</param>
        public void CloseAll(Boolean destroy = true, Action callback = null, String[] excludes = null)
        {
            // Walks backwards so the callback goes with the lowest index not excluded, the last
            // close issued, and removals do not shift indices still to come. With nothing to
            // close the callback runs at once.
            var last = 0;
            while (excludes != null && last < _uiList.Count && excludes.Contains(_uiList[last])) last++;
            // last reaches the count when _uiList is empty or every entry is excluded. Example:
            // [A, B, C] with excludes [A] gives last 1, so C closes plainly, B carries the
            // callback and A is skipped.
            if (last == _uiList.Count && callback != null)
                callback();

            for (int i = _uiList.Count - 1; i >= 0; i--)
            {
                //排除
                if (excludes != null && excludes.Contains(_uiList[i])) continue;

                //Action callback
                if (i == last && callback != null)
                    Close(_uiList[i], destroy, callback: callback);
                else
                    Close(_uiList[i], destroy);
            }
        }

        /// <summary>
        /// 销毁控制器
        /// </summary>
        public void DestroyMediator(String mediatorName, String assetPath = null)
        {
            // The mediator and its _uiList entry both go under the combined name.
            String name = MakeMediatorName(mediatorName, assetPath);
            // Only the facade registration and the _uiList entry go; the parent-child maps and the
            // monopoly stack are changed only by Close.
            facade.RemoveMediator(name);

            if (_uiList.Contains(name))
                _uiList.Remove(name);
        }


        #region parent and child

        //添加子界面
        private void AddChild(String parent, String child)
        {
            //添加父级
            if (!_childList.ContainsKey(parent))
            {
                // The child list is created when the first child is added.
                _childList.Add(parent, new List<string>());
            }

            // A child already listed under this parent is left alone.
            if (!_childList[parent].Contains(child))
            {
                // Detaching from any earlier parent first also removes the _parentMap entry, so
                // the Dictionary.Add below does not throw for a child moving between parents.
                RemoveFromParent(child);

                //添加子级
                _childList[parent].Add(child);
                //设置父级
                _parentMap.Add(child, parent);
            }
        }

        //子级移出父级
        private void RemoveFromParent(String child)
        {
            // Close calls this only when destroying. Hiding keeps the link, so OpenChilds reopens
            // hidden children when the parent initializes again.
            String parent = null;
            if (_parentMap.ContainsKey(child))
            {
                parent = _parentMap[child];
                _parentMap.Remove(child);
            }

            //移出列表
            if (!String.IsNullOrEmpty(parent) && _childList.ContainsKey(parent) && _childList[parent].Contains(child))
            {
                _childList[parent].Remove(child);
            }
        }

        public String GetParent(String panel)
        {
            return _parentMap.ContainsKey(panel) ? _parentMap[panel] : null;
        }

        public int CountChilds(String parent)
        {
            return _childList.ContainsKey(parent) ? _childList[parent].Count : 0;
        }

        /// <summary>
        /// Returns the live stored list when the parent has children, so changes made by the caller
        /// or by Close alter the hierarchy. For a parent without children it returns a new empty
        /// list that is not stored.
        /// </summary>
        public List<String> GetChilds(String parent)
        {
            return _childList.ContainsKey(parent) ? _childList[parent] : new List<String>();
        }

        #endregion


        #region close child
        //关闭子面板
        public void CloseChilds(String parent, Boolean destroy = true, ICollection<String> exclude = null)
        {
            if (!_childList.ContainsKey(parent))
            {
                return;
            }

            // Runs backwards because closing with destroy removes the child from this same list
            // through RemoveFromParent, which leaves the unvisited lower indices in place.
            for (int i = _childList[parent].Count - 1; i >= 0; i--)
            {
                var child = _childList[parent][i];
                if (exclude != null && exclude.Contains(child))
                    continue;
                // Children close with immediately set, using the same destroy flag as their
                // parent.
                Close(_childList[parent][i], destroy, immediately: true);
            }
        }

        #endregion


        public IViewMediator GetMediator(String mediatorName, String assetPath = null)
        {
            String name = MakeMediatorName(mediatorName, assetPath);
            return RetriveMediator(name);
        }


        #region 唯一模式视图管理



        //返回上一个唯一模式
        public void BackMonopoly(Action callback = null, bool closeAll = false)
        {

            IViewMediator mediator = null;
            IViewMediator lastMediator = null;

            if (closeAll)
            {
                // With closeAll, every exclusive panel above the bottom entry is popped and
                // destroyed, and the bottom one is initialized again. Example: stack [Home, Shop,
                // Bag] pops and closes Bag, then Shop, then reinitializes Home. A single-entry
                // stack only runs the callback.
                if (_monopolyStack.Count > 1)
                {
                    //关闭
                    for (var i = _monopolyStack.Count - 1; i > 0; i--)
                    {
                        // Each name is popped before its Close, so it is not on top when Close
                        // checks and the rest of the stack is not cleared.
                        mediator = PopMonopolyMediator();
                        Close(mediator.MediatorName, true, null, null, false);
                    }

                    mediator = PeekMonopolyMediator(0);
                    if (mediator != null)
                    {
                        AddMediatorInitListeners(mediator);

                        mediator.Initialize();

                        if (callback != null)
                            callback();
                    }
                }
                else if (callback != null)
                {
                    callback();
                }
            }
            else
            {
                // This needs at least two entries: the top is closed and the one under it is shown
                // again. With zero or one entry only the callback runs.
                mediator = PeekMonopolyMediator(0);
                if (mediator == null)
                {
                    if (callback != null)
                        callback();
                    return;
                }
                lastMediator = PeekMonopolyMediator(1);
                if (lastMediator == null)//只有1层
                {
                    if (callback != null)
                        callback();
                    return;
                }
                //pop stack
                PopMonopoly();
                // Popping before Close matters: were the closing panel still on top, Close would
                // call ClearMonopolyMediators and drop lastMediator from the stack too. The
                // previous panel initializes only after the closing one raises OnDestroy.
                Close(mediator.MediatorName, true, null, () =>
                {
                    AddMediatorInitListeners(lastMediator);

                    lastMediator.Initialize();

                    if (callback != null)
                        callback();
                }, false);
            }
        }

        private void PushMonopoly(String key)
        {
            //重复
            if (key.Equals(PeekMonopoly()))
            {
                return;
            }
            _monopolyStack.Add(key);
        }

        public String PeekMonopoly()
        {
            return PeekMonopoly(0);
        }

        /// <summary>
        /// Index 0 is the top. Example: stack [Home, Shop, Bag] has count 3, and index 1 reads
        /// element 3-1-1 = 1, Shop; an index of 3 or more returns null.
        /// </summary>
        public String PeekMonopoly(int index)
        {
            var count = _monopolyStack.Count;
            if (count <= index) return null;
            return _monopolyStack[count - index - 1];
        }

        private String PopMonopoly()
        {
            var count = _monopolyStack.Count;
            if (count < 1) return null;
            var lastIndex = count - 1;
            var last = _monopolyStack[lastIndex];
            _monopolyStack.RemoveAt(lastIndex);
            return last;
        }

        private IViewMediator PeekMonopolyMediator(int index = 0)
        {
            var key = PeekMonopoly(index);
            return String.IsNullOrEmpty(key) ? null : RetriveMediator(key);
        }

        private IViewMediator PopMonopolyMediator()
        {
            var key = PopMonopoly();
            return String.IsNullOrEmpty(key) ? null : RetriveMediator(key);
        }

        /// <summary>
        /// Stops when PopMonopoly returns null on an empty stack. Each remaining mediator gets
        /// state Close without ApplyState being called.
        /// </summary>
        private void ClearMonopolyMediators()
        {
            String key;
            while (!String.IsNullOrEmpty(key = PopMonopoly()))
            {
                var mediator = RetriveMediator(key);
                if (mediator != null)
                {
                    mediator.SetState(ViewState.Close);
                }
            }
        }
        #endregion

        #region 特效
        /// <summary>
        /// 给Go加特效
        /// </summary>
        public void AddEffect(GameObject go, String effectAsset)
        {
            if (go == null) return;
            UIEffect effect = go.GetComponent<UIEffect>();
            // An existing UIEffect is reused, so calling again swaps the prefab on the same
            // component.
            if (effect == null)
            {
                effect = go.AddComponent<UIEffect>();
            }
            ResourceItem resItem = new ResourceItem(effectAsset, typeof(GameObject), true, false);
            _resourceManager.Load(resItem, () =>
            {
                // The object may be destroyed while the load runs.
                if (effect == null) return;
                effect.SetEffectPrefab(_resourceManager.Get<GameObject>(effectAsset, true));
                effect.Initialize();
            }, true);
        }

        /// <summary>
        /// 删除go的特效组件
        /// </summary>
        public void RemoveEffect(GameObject go)
        {
            if (go == null) return;
            var fx = go.GetComponent<UIEffect>();
            if (fx != null) GameObject.Destroy(fx);
        }

        #endregion

        /// <summary>
        /// 显示图片， 使用UIManager方便对资源管理
        /// </summary>
        public void ShowSprite(UnityEngine.UI.Image image, String spriteAsset, bool activeGameObject = true)
        {
            if (image == null) return;
            // With activeGameObject the image stays hidden while loading and is shown only after a
            // sprite is set. If the image is gone or no sprite comes back, it stays hidden.
            if (activeGameObject)
                image.gameObject.SetActive(false);
            ResourceItem resItem = new ResourceItem(spriteAsset, typeof(Sprite), true, false);
            _resourceManager.Load(resItem, () =>
            {
                if (image == null) return;
                Sprite sprite = _resourceManager.Get<Sprite>(spriteAsset, true);
                if (sprite == null) return;
                image.sprite = sprite;
                if (activeGameObject)
                    image.gameObject.SetActive(true);
            }, true);
        }


        #region private
        //获取Mediator
        private IViewMediator RetriveMediator(String mediatorName)
        {
            return (IViewMediator)facade.RetrieveMediator(mediatorName);
        }

        //make unique name
        public static String MakeMediatorName(String typeName, String assetPath = null)
        {
            // The pooled builder goes back to the pool after ToString. Example: "ShopView" with
            // "ui/shop" gives "ShopView@ui/shop"; a null or empty path adds nothing.
            var sb = Singleton<StringBuilderPool>.Instance.Create();
            sb.Append(typeName);
            if (!String.IsNullOrEmpty(assetPath))
                sb.Append('@').Append(assetPath);

            var mediatorName = sb.ToString();
            Singleton<StringBuilderPool>.Instance.Store(sb);

            return mediatorName;
        }

        //get asset path by mediator type name(type.Name)
        static private String GetAssetPath(Type type)
        {
            // When no asset path is given, the mediator type must declare a public const
            // ViewComponentAsset: GetField finds only public fields, and GetRawConstantValue reads
            // only literal constants.
            FieldInfo assetField = type.GetField("ViewComponentAsset");
            return assetField.GetRawConstantValue().ToString();
        }
        #endregion
    }
}

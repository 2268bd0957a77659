/*
 * Keeps a registry, shared by all instances, of UI function entries grouped by a case-insensitive
 * flag, plus a per-flag count of entries currently shown, so other code can ask whether any entry
 * for a flag is visible. Each component joins the registry in OnEnable and leaves it in OnDisable.
 * Start repeats OnEnable once managers are ready, because the first OnEnable runs before the Lua
 * and notify-icon managers are fetched. SetActive shows or hides the entry by fading it and
 * removing it from layout rather than deactivating the object, and adjusts the count. ShowMask
 * takes an overlay from the shared object pool on first use, and OnDisable returns it.
 */
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    [DisallowMultipleComponent]
    public class UIFuncItem: BaseMono
    {
        /// <summary>
        /// Maps the lowercased, trimmed flag to the components registered under it; an entry is
        /// removed when its list empties.
        /// </summary>
        private static Dictionary<string, List<UIFuncItem>> _funcItems = new Dictionary<string, List<UIFuncItem>>();
        /// <summary>
        /// Number of registered components per flag whose isActived is true, kept at zero or above
        /// by UpdateActivedFuncItemsCount.
        /// </summary>
        private static Dictionary<string, int> _countActivedFuncItems = new Dictionary<string, int>();

        public string flag;

        /// <summary>
        /// Only when true does Awake ensure a CanvasGroup and LayoutElement, which SetActive uses
        /// to hide the entry; otherwise SetActive only updates isActived and the count.
        /// </summary>
        public bool hideIfNotOpen = true;

        [HideInInspector] public bool isActived { get; private set; }

        /// <summary>
        /// Lua function name called with this component on each enable, once LuaManager has been
        /// fetched in Start.
        /// </summary>
        public string callLuaOnEnable = "FuncModel.OnFuncItemEnabled";

        public bool notifyIconEnabled = true;
        public string callLuaOnNotify = "FuncModel.OnFuncItemNotify";
        public GameObject notifyIconTarget;

        public GameObject maskGameObject; // 遮罩预设 
        public bool hideIfNotNotified = false;

        [HideInInspector] public GameObject mask;
        public ButtonEx maskButton { get; private set; }

        private LuaManager _luaManager;

        private NotifyIconManager _notifyIconManager;

        private GameObjectPool _gameObjectPool;

        private GameObjectPoolItem _poolItem;

        private CanvasGroup _canvasGroup;

        private LayoutElement _layoutElement;
        
        private Animator _animator;
        
        /// <summary>
        /// Set by the first forced SetActive; since only a forced call can reach the assignment
        /// again, every later unforced call is ignored from then on.
        /// </summary>
        private bool _force = false;

        public static void AddItem(UIFuncItem item)
        {
            var flag = item.flag;
            if (string.IsNullOrEmpty(flag)) return;

            // The count rises only for a shown item when the flag is new or this item is not yet
            // listed, so a repeated add of the same item leaves it unchanged.
            var isChanged = false;
            flag = flag.ToLower().Trim();
            if (!_funcItems.ContainsKey(flag))
            {
                _funcItems.Add(flag, new List<UIFuncItem>());
                isChanged = true;
            }

            var items = _funcItems[flag];
            if (!items.Contains(item))
            {
                items.Add(item);
                isChanged = true;
            }

            if (isChanged && item.isActived)
                item.UpdateActivedFuncItemsCount(1);
        }

        public static void RemoveItem(UIFuncItem item)
        {
            var flag = item.flag;
            if (string.IsNullOrEmpty(flag)) return;

            flag = flag.ToLower().Trim();
            if (!_funcItems.ContainsKey(flag)) return;

            var items = _funcItems[flag];
            items.Remove(item);

            // When the last item leaves, the flag's entries are dropped, and the decrement below
            // for a shown item then recreates its count at 0.
            if (items.Count < 1)
            {
                _funcItems.Remove(flag);
                if (_countActivedFuncItems.ContainsKey(flag))
                    _countActivedFuncItems.Remove(flag);
            }

            if (item.isActived)
                item.UpdateActivedFuncItemsCount(-1);
        }

        public static UIFuncItem GetItem(string flag)
        {
            var items = GetList(flag);
            // GetList returns a fresh empty list for an unknown flag, so this yields null then.
            return (items != null && items.Count > 0) ? items[0] : null;
        }

        public static bool IsActived(string flag)
        {
            // Lowercases without trimming, so it matches only flags given without surrounding
            // spaces. Example: two shown items flagged "Bag" give count 2; disabling one leaves 1,
            // so IsActived("bag") stays true.
            flag = flag.ToLower();
            return _funcItems.ContainsKey(flag) &&
                _funcItems[flag].Count > 0 &&
                _countActivedFuncItems.ContainsKey(flag) &&
                _countActivedFuncItems[flag] > 0;
        }

        private void UpdateActivedFuncItemsCount(int delta)
        {
            var flag = this.flag.ToLower();
            // A missing entry is created with the clamped delta, so a first decrement stores 0
            // rather than -1.
            if (!_countActivedFuncItems.ContainsKey(flag))
                _countActivedFuncItems.Add(flag, System.Math.Max(0, delta));
            else
                _countActivedFuncItems[flag] = System.Math.Max(0, _countActivedFuncItems[flag] + delta);
        }

        public static string[] GetAllActivedFlags()
        {
            // Returns every registered flag, shown or not, as the lowercased trimmed keys.
            var flags = _funcItems.Keys;
            return System.Linq.Enumerable.ToArray(flags);
        }

        public static List<UIFuncItem> GetList(string flag)
        {
            flag = flag.ToLower().Trim();
            // The empty list for an unknown flag is not stored, so adding to it registers nothing.
            return _funcItems.ContainsKey(flag) ? _funcItems[flag] : new List<UIFuncItem>();
        }

        private void Awake()
        {
            if (hideIfNotOpen)
            {
                _canvasGroup = GetComponent<CanvasGroup>();
                if (_canvasGroup == null) _canvasGroup = gameObject.AddComponent<CanvasGroup>();

                _layoutElement = GetComponent<LayoutElement>();
                if (_layoutElement == null) _layoutElement = gameObject.AddComponent<LayoutElement>();

                // The Animator is optional; SetActive pauses it while the entry is hidden.
                _animator = GetComponent<Animator>();
            }
        }

        protected override void Start()
        {
            base.Start();

            _gameObjectPool = GameObjectPool.Instance;

            if (App.managersInited)
            {
                _luaManager = LuaManager.Instance;
                _notifyIconManager = NotifyIconManager.Instance;
                // AddItem here finds this component already listed from the first OnEnable, so
                // only the Lua call and notify registration take effect.
                OnEnable();
            }
        }

        public void SetActive(bool show, bool force)
        {
            if (!force && _force) return;

            _force = force;

            // Only a listed item counts; AddItem counts it when it is listed shown.
            if (isActived != show && GetList(flag).Contains(this)) UpdateActivedFuncItemsCount(show ? 1 : -1);
            isActived = show;

            if (_animator != null) _animator.enabled = show;

            if (_canvasGroup != null)
            {
                _canvasGroup.alpha = (show ? 1 : 0);
                _canvasGroup.blocksRaycasts = show;
            }

            // ignoreLayout lets a hidden entry give up its space in a layout group while its
            // GameObject stays active.
            if (_layoutElement != null) _layoutElement.ignoreLayout = !show;
        }

        public void SetActive(bool show)
        {
            SetActive(show, false);
        }

        public void ShowMask()
        {
            if (!maskGameObject) return;

            if (!mask) // 第一次出现
            {
                // Created once and then reused; later calls only reactivate the same overlay.
                _poolItem = _gameObjectPool.Create(maskGameObject.name, maskGameObject, null);

                mask = _poolItem.gameObject;

                mask.transform.SetParent(transform); // 置入当前

                mask.name = "FuncItemMask";

                var itemRect = transform as RectTransform;
                var maskRect = mask.gameObject.transform as RectTransform;

                // The overlay copies the item's scale and size and sits at the item's pivot.
                maskRect.localScale = itemRect.localScale;
                maskRect.localPosition = Vector3.zero;
                maskRect.sizeDelta = itemRect.sizeDelta;

                maskButton = mask.gameObject.GetComponent<ButtonEx>();
            }
            mask.gameObject.SetActive(true);
        }

        public void HideMask()
        {
            if (!maskGameObject || !mask) return;

            mask.SetActive(false);
        }

        private void OnEnable()
        {
            if (_luaManager && !string.IsNullOrEmpty(callLuaOnEnable))
                _luaManager.CallFunction(string.Empty, callLuaOnEnable, false, this);

            AddItem(this);

            if (notifyIconEnabled && _notifyIconManager) _notifyIconManager.AddNotify(this);
        }

        private void OnDisable()
        {
            // Hands the pooled overlay back to the pool before the component leaves the registry.
            if (_poolItem != null && _gameObjectPool != null) _gameObjectPool.Store(_poolItem);

            RemoveItem(this);

            if (notifyIconEnabled && _notifyIconManager) _notifyIconManager.RemoveNotify(this);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Drops references so the destroyed component holds no manager or overlay objects.
            mask = null;
            maskButton = null;
            _luaManager = null;
            _notifyIconManager = null;
        }
    }
}

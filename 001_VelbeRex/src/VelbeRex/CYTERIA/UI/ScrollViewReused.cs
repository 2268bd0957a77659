/*
 * Shows a long data list in a ScrollRect using only enough item instances to fill the viewport,
 * rebinding them to data indices as the content scrolls. An assigned dataProvider is stored and
 * flagged dirty; the next Update applies it, subscribes to its add, update and remove events and
 * rebuilds through Initialize, which computes cell metrics, sizes the content and fills the first
 * window. On scroll, SetUpdateRectItem moves items outside the window into a reuse queue and a
 * coroutine fills missing indices a few per frame. An item's Index setter positions and binds it;
 * its own Update scales and fades it by viewport position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TordeZo;
using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// Because of ExecuteInEditMode, Update and the dirty-flag rebuild it drives also run in the
    /// editor, not only in play mode.
    /// </summary>
    [ExecuteInEditMode]
    [DisallowMultipleComponent]
    [AddComponentMenu("UI/Extends/Scroll View Reused", 50)]
    public class ScrollViewReused : BaseMono
    {
public class Events
        {
            /// <summary>
            /// Same name that UpdateDataProvider dispatches as a literal after a provider is
            /// applied, both for the first provider and for later ones.
            /// </summary>
            public const string OnInitData = "OnInitData";
        }

        /// <summary>
        /// Horizontal scrolls along x and fills each column from the top; Vertical scrolls along y
        /// and fills each row from the left.
        /// </summary>
        public enum Layout
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// 预制体
        /// </summary>
        [SerializeField]
        GameObject _itemPrefab;

        /// <summary>
        /// 排列方式
        /// </summary>
        public Layout layout;

        /// <summary>
        /// 左边间距
        /// </summary>
        public float paddingLeft;

        /// <summary>
        /// 右边间距
        /// </summary>
        public float paddingRight;

        /// <summary>
        /// 上边间距
        /// </summary>
        public float paddingTop;

        /// <summary>
        /// 下边间距
        /// </summary>
        public float paddingBottom;

        /// <summary>
        /// 内容物体是否保持相同大小
        /// </summary>
        public bool controlChildSize;

        /// <summary>
        /// 子物体水平间距
        /// </summary>
        public float childWidthSpace;

        /// <summary>
        /// 子物体垂直间距
        /// </summary>
        public float childHeightSpace;

        /// <summary>
        /// 内容物体强制宽度
        /// </summary>
        public float forceChildWidth;

        /// <summary>
        /// 内容物体强制高度
        /// </summary>
        public float forceChildHeight;

        /// <summary>
        /// 每行物体数(1~30)
        /// </summary>
        [Range(1, 30)]
        public int maxPerLine = 1;

        /// <summary>
        /// 最小行数
        /// </summary>
        public int minLineCount;

        /// <summary>
        /// 最大行数（会完全覆盖最小行数，0代表无上限）
        /// </summary>
        public int maxLineCount;

        /// <summary>
        /// 控件是否缩放
        /// </summary>
        public bool enableScale;

        /// <summary>
        /// 是否动态更新Item在ScrollRect上的层级
        /// </summary>
        public bool updateSiblingIndex;

        /// <summary>
        /// 物体缩放基准点
        /// </summary>
        [Range(0, 1f)]
        public float scalePivot = 0.5f;

        /// <summary>
        /// 最小缩放比
        /// </summary>
        [Range(0, 1f)]
        public float minScale;

        /// <summary>
        /// 最大缩放比
        /// </summary>
        [Range(0, 1f)]
        public float maxScale = 1f;

        /// <summary>
        /// 最小Alpha
        /// </summary>
        [Range(0, 1f)]
        public float minAlpha;

        /// <summary>
        /// 最大Alpha
        /// </summary>
        [Range(0, 1f)]
        public float maxAlpha = 1f;

        /// <summary>
        /// ScrollRect
        /// </summary>
        public ScrollRect scrollRect;

        /// <summary>
        /// 回退按钮
        /// </summary>
        public ButtonEx backwardButton;

        /// <summary>
        /// 前进按钮
        /// </summary>
        public ButtonEx forwardButton;

        /// <summary>
        /// 滚动步数(对应每行物体的行数，例如：横排的物体，则列数为水平滚动步数)
        /// </summary>
        public int scrollStep = 1;

        /// <summary>
        /// 滚动时长
        /// </summary>
        [Range(0.1f, 2f)]
        public float scrollDuration = 0.5f;

        /// <summary>
        /// 渲染速度
        /// </summary>
        [Range(1, 10)]           
        public int renderSpeed = 2;

        /// <summary>
        /// 预制体副本
        /// </summary>
        GameObject _itemPrefabObject;

        /// <summary>
        /// ScrollRect内容物件
        /// </summary>
        RectTransform _content;

        /// <summary>
        /// 物体预制体
        /// </summary>
        public GameObject itemPrefab
        {
            get
            {
                return _itemPrefab;
            }
            set
            {
                _itemPrefab = value;
                // OnUpdate sees that _itemPrefabObject no longer matches and calls Initialize,
                // which destroys every child of the content and rebuilds from the new prefab.
                SetDirty(true);
            }
        }

        /// <summary>
        /// RectTransform
        /// </summary>
        RectTransform _rectTransform;

        /// <summary>
        /// 初始化子Item的委托
        /// </summary>
        public Action<GameObject, IData, int> onInitItem;

        /// <summary>
        /// 回收子Item的委托
        /// </summary>
        public Action<GameObject, IData, int> onReclaimItem;

        /// <summary>
        /// 数据提供者
        /// </summary>
        DataProvider _dataProvider;
        /// <summary>
        /// Pending provider, held until the next OnUpdate applies it in UpdateDataProvider and
        /// clears it, so one assignment is applied once.
        /// </summary>
        private DataProvider _newDataProvider ;

        public DataProvider dataProvider
        { 
            // Returns the applied provider, not the pending one, so right after an assignment it
            // still gives the previous value, or null, until the next Update.
            get { return _dataProvider; }
            set
            {
                // After the provider is applied, every shown item is rebound, not only the dirty
                // indices.
                _updateAll = true;
                _newDataProvider = value;
                SetDirty(true);
            }
        }

        /// <summary>
        /// 每行物体数
        /// </summary>
        int _numPerLine = 1;

        /// <summary>
        /// 行数
        /// </summary>
        int _lineCount;

        /// <summary>
        /// 物体在ScrollRect显示的宽度
        /// </summary>
        float _cellWidth;

        /// <summary>
        /// 物体在ScrollRect显示的高度
        /// </summary>
        float _cellHeight;

        /// <summary>
        /// 物体X轴偏移值
        /// </summary>
        float _cellOffsetX;

        /// <summary>
        /// 物体Y轴偏移值
        /// </summary>
        float _cellOffsetY;

        /// <summary>
        /// 当前显示的行索引
        /// </summary>
        int _curScrollPerLineIndex = -1;

        /// <summary>
        /// 子Item列表
        /// </summary>
         List<ScrollViewItem> _listItem = new List<ScrollViewItem>();

        /// <summary>
        /// 未使用的Item列表
        /// </summary>
        Queue<ScrollViewItem> _unUseItem = new Queue<ScrollViewItem>();

        /// <summary>
        /// 是否更新全部数据
        /// </summary>
        bool _updateAll;

        /// <summary>
        /// 更新的数量
        /// </summary>
        int _dataCount;

        /// <summary>
        /// 脏数据
        /// </summary>
        List<int> _dirtyItemIndexes = new List<int>();

        /// <summary>
        /// 拖动标记
        /// </summary>
        bool _scrollDirty;

        /// <summary>
        /// 排序后的物体列表
        /// </summary>
        List<ScrollViewItem> _sortedList = new List<ScrollViewItem>();

        /// <summary>
        /// 排序组件
        /// </summary>
        ItemComparer _itemComparer = new ItemComparer();

        private void Awake()
        {
            // Resolves scrollRect and _content before Start; Unity calls OnEnable again after
            // Awake, so this runs twice on first activation, and each run only reassigns the two
            // references.
            OnEnable();
        }

        protected override void Start()
        {
            base.Start();
            // Content starts at zero size; UpdateContentSize sets it again each time SetDataCount
            // sees a different count.
            _content.sizeDelta = Vector2.zero;
            if (backwardButton != null)
            {
                // Clearing first leaves this view as the button's only click handler and keeps a
                // second Start from adding a duplicate.
                backwardButton.onClick.RemoveAllListeners();
                backwardButton.onClick.AddListener(ScrollBackward);
            }
            if (forwardButton != null)
            {
                forwardButton.onClick.RemoveAllListeners();
                forwardButton.onClick.AddListener(ScrollForward);
            }
        }

        private void OnEnable()
        {
            if (scrollRect == null)
            {
                // A ScrollRect must be assigned or sit on the parent, since _content is read from
                // it on the next line.
                scrollRect = transform.parent.GetComponent<ScrollRect>();
            }
            _content = scrollRect.content;
        }

        private void OnDisable()
        {

        }

        /// <summary>
        /// 向回滚动
        /// </summary>
        void ScrollBackward()
        {
            Scroll(-1);
        }

        /// <summary>
        /// 向前滚动
        /// </summary>
        void ScrollForward()
        {
            Scroll(1);
        }

        /// <summary>
        /// 滚动指定步数
        /// </summary>
        /// <param name="step">步数</param>
        public void Scroll(int step)
        {
            int index = GetCurScrollPerLineIndex(true);
            int nextIndex = index + step * scrollStep;
            // ScrollTo takes an item index: the line's first item.
            ScrollTo(nextIndex * _numPerLine);
        }

        /// <summary>
        /// 滚动到指定下标
        /// </summary>
        /// <param name="index"></param>
        public void ScrollTo(int index)
        {
            // The index is held to 0 .. _dataCount - 1 before it is turned into a position.
            if (index < 0)
            {
                index = 0;
            }
            else if (index >= _dataCount)
            {
                index = _dataCount - 1;
            }
            if (_content == null || _rectTransform == null)
            {
                return;
            }
            // The returned position includes paddings and the pivot offset, which the lines below
            // subtract again to get the pure scroll distance.
            Vector3 position = GetLocalPositionByIndex(index);
            // Stops any running tween on the ScrollRect, so a quick second click replaces the
            // first animation.
            scrollRect.DOKill();
            if (layout == Layout.Horizontal)
            {
                // Normalized x is the distance divided by how far the content can move, capped at
                // 1; e.g. distance 500, content 1200, viewport 400 gives 500 / 800 = 0.625.
                float nextPos = Mathf.Min(1f, (position.x - paddingLeft - _cellOffsetX)/(_content.rect.width - _rectTransform.rect.width));
                scrollRect.DOHorizontalNormalizedPos(nextPos, scrollDuration);
            }
            else
            {
                // Item y is negative downward and vertical normalized position is 1 at the top, so
                // the ratio is taken on -y and then inverted.
                float nextPos = 1f - Mathf.Min(1f, (-position.y - paddingTop + _cellOffsetY)/(_content.rect.height - _rectTransform.rect.height));
                scrollRect.DOVerticalNormalizedPos(nextPos, scrollDuration);
            }
        }

        /// <summary>
        /// 增加物体显示
        /// </summary>
        /// <param name="evt"></param>
        private void OnItemAdd(IEvent evt)
        {
            // Provider events carry the affected data index in Params as an int; the add and
            // remove handlers shift shown items, the update handler only marks the index dirty.
            AddItem( (int)evt.Params);
        }

        /// <summary>
        /// 更新物体显示
        /// </summary>
        /// <param name="evt"></param>
        private void OnItemUpdate(IEvent evt)
        {
            UpdateItem((int) evt.Params);
        }
        
        /// <summary>
        /// 删除物体显示
        /// </summary>
        /// <param name="evt"></param>
        private void OnItemRemove(IEvent evt)
        {
            DelItem((int)evt.Params);
        }

        /// <summary>
        /// 计算初始化相关参数
        /// </summary>
        void CaculateParameters()
        {
            // On any missing piece it returns before changing a field, so the previous cell
            // metrics stay in use.
            if (scrollRect == null || _content == null || _itemPrefabObject == null)
            {
                return;
            }
            // The viewport used for every size below is the ScrollRect's own rect.
            _rectTransform = scrollRect.transform as RectTransform;
            if (_rectTransform == null)
            {
                return;
            }
            float visibleWidth = _rectTransform.rect.width;
            float visibleHeight = _rectTransform.rect.height;
            RectTransform itemRectTransform = _itemPrefabObject.transform as RectTransform;
            if (itemRectTransform == null)
            {
                return;
            }
            RectTransform contentRectTransform = _content.transform as RectTransform;
            if (contentRectTransform == null)
            {
                return;
            }
            // A positive forced size wins over the prefab's rect size.
            _cellWidth = forceChildWidth > 0 ? forceChildWidth : itemRectTransform.rect.width;
            _cellHeight = forceChildHeight > 0 ? forceChildHeight : itemRectTransform.rect.height;
            switch (layout)
            {
                case Layout.Vertical:
                    // 跨平台一致修复
                    if (controlChildSize)
                    {
                        // Cell width is stretched so maxPerLine cells and their gaps fill the
                        // viewport minus paddings; e.g. width 500, paddings 10 and 10, 3 per line,
                        // spacing 20 gives (500 - 20 - 40) / 3 ≈ 146.7.
                        _cellWidth = (_rectTransform.rect.width - paddingLeft - paddingRight - ((maxPerLine - 1) * childWidthSpace)) / maxPerLine;
                    }
                    // Adding one spacing to the width accounts for n cells having n - 1 gaps; e.g.
                    // width 500, cell 100, spacing 20 gives floor(520 / 120) = 4, then capped by
                    // maxPerLine.
                    _numPerLine = Mathf.Min(maxPerLine, Mathf.FloorToInt((_rectTransform.rect.width + childWidthSpace) / (_cellWidth + childWidthSpace)));
                    // Pooled line count covers the viewport, paddings and one extra cell; e.g.
                    // height 600, no padding, cell 100, spacing 20 gives ceil(700 / 120) = 6, one
                    // more than the 5 lines that fit.
                    _lineCount = Mathf.CeilToInt((visibleHeight + paddingTop + paddingBottom + _cellHeight) / (_cellHeight + childHeightSpace));
                    break;
                // Same steps as the vertical case with width and height, left/right and top/bottom
                // swapped.
                case Layout.Horizontal:
                    // 跨平台一致修复
                    if (controlChildSize)
                    {
                        _cellHeight = (_rectTransform.rect.height - paddingTop - paddingBottom - ((maxPerLine - 1) * childHeightSpace)) / maxPerLine;
                    }
                    _numPerLine = Mathf.Min(maxPerLine, Mathf.FloorToInt((_rectTransform.rect.height + childHeightSpace) / (_cellHeight + childHeightSpace)));
                    _lineCount = Mathf.CeilToInt((visibleWidth + paddingLeft + paddingRight + _cellWidth) / (_cellWidth + childWidthSpace));
                    break;
                default:
                    break;
            }
            // pivot.x - parent.pivot.x
            _cellOffsetX = (itemRectTransform.pivot.x - contentRectTransform.pivot.x)*_cellWidth;
            // pivot.y - parent.pivot.y
            _cellOffsetY = (itemRectTransform.pivot.y - contentRectTransform.pivot.y)*_cellHeight;

            // maxPerLine may be set up to 30, but the count used is held to 1..20.
            if (_numPerLine < 1)
            {
                _numPerLine = 1;
            }
            else if (_numPerLine > 20)
            {
                _numPerLine = 20;
            }
            // minLineCount is applied first, so a positive maxLineCount wins when the two
            // conflict; 0 leaves it uncapped until the 1..200 clamp below.
            if (_lineCount < minLineCount)
            {
                _lineCount = minLineCount;
            }
            if (maxLineCount > 0 && _lineCount > maxLineCount)
            {
                _lineCount = maxLineCount;
            }
            if (_lineCount < 1)
            {
                _lineCount = 1;
            }
            else if (_lineCount > 200)
            {
                _lineCount = 200;
            }
        }

        private void Update()
        {
            // SetDirty calls from events and setters in the same frame are batched into one
            // OnUpdate pass here.
            if (isDirty)
            {
                OnUpdate();
            }
            if (_scrollDirty && enableScale && updateSiblingIndex)
            {
                // 横纵向缩放的排序算法相反
                if ((childWidthSpace < 0) || (childHeightSpace < 0))
                {
                    UpdateSortedScrollViewItemList();
                    SetSiblingIndex();
                    _scrollDirty = false;
                }
            }
        }

        private void OnUpdate()
        {
            if (!isDirty)
            {
                return;
            }
            // A prefab change rebuilds everything and returns without clearing the dirty flag, so
            // the next frame runs OnUpdate again to apply any pending provider and rebind.
            if (_itemPrefabObject != _itemPrefab)
            {
                _itemPrefabObject = _itemPrefab;
                Initialize();
                return;
            }

            // The pending provider is applied before rebinding, so items bind against the new
            // data.
            UpdateDataProvider();
            if (_updateAll)
            {
                for (int i = 0, size = _listItem.Count; i < size; ++i)
                {
                    ScrollViewItem item = _listItem[i];
                    if (item == null)
                    {
                        continue;
                    }
                    // Assigning Index to itself reruns its setter, which repositions the item and
                    // calls onInitItem with fresh data.
                    item.Index = item.Index;
                }
            }
            else
            {
                for (int i = 0, size = _dirtyItemIndexes.Count; i < size; ++i)
                {
                    int dataIndex = _dirtyItemIndexes[i];
                    // Negative indices are skipped; items with no shown match come back null and
                    // are skipped too.
                    if (dataIndex < 0)
                    {
                        continue;
                    }
                    ScrollViewItem item = GetItemByDataIndex(dataIndex);
                    if (item == null)
                    {
                        continue;
                    }
                    item.Index = item.Index;
                }
            }
            // Flags are cleared only after a full pass, so an index marked during the pass is
            // dropped.
            _updateAll = false;
            _dirtyItemIndexes.Clear();
            SetDirty(false);
        }

        private void UpdateDataProvider()
        {
            if (_newDataProvider == null)
            {
                return;
            }
            if (_dataProvider == null)
            {
                // The first provider is adopted as is, every listener already on it is removed,
                // and this view subscribes to its three item events before rebuilding.
                _dataProvider = _newDataProvider;
                _dataProvider.RemoveAllListeners();
                _dataProvider.AddListener("OnItemAdd", OnItemAdd);
                _dataProvider.AddListener("OnItemUpdate", OnItemUpdate);
                _dataProvider.AddListener("OnItemRemove", OnItemRemove);
                Initialize();
            }
            else
            {
                // 跨平台一致修复
                int bfCount = _dataProvider.Count;
                // Later providers are merged into the first provider object entry by entry and not
                // kept: shared indices are overwritten, extra ones appended, surplus ones removed;
                // e.g. old 5, new 3 sets 0..2 then removes 4 and 3.
                int nowCount = _newDataProvider.Count;
                for (int i = 0; i < nowCount; i++)
                {
                    if (i >= bfCount)
                    {
                        _dataProvider.Add(_newDataProvider.Get(i));
                    }
                    else
                    {
                        _dataProvider.Set(i, _newDataProvider.Get(i));
                    }
                }
                // Removal runs from the end so earlier indices don't shift while entries are
                // removed.
                for (int i = bfCount-1; i >= nowCount; i--)
                {
                    _dataProvider.RemoveAt(i);
                }
                for (int i = _listItem.Count - 1; i >= nowCount; i--)
                {
                    DelItem(i);
                }
                // Count first, so the content is resized, then Refresh rebinds every shown item
                // and fills the current window.
                SetDataCount(nowCount);
                Refresh();
            }
            DispatchEvent(new TordeZo.Event("OnInitData"));
            _newDataProvider = null;
        }

        /// <summary>
        /// 初始化子物体
        /// </summary>
        public void Initialize()
        {
            CaculateParameters();

            if (scrollRect == null || _content == null)
            {
                return;
            }
            // Children are cleared before the provider check, so without data the content ends up
            // empty; the pool and list are reset below to drop references to the destroyed
            // objects.
            Utils.ClearChildObjects(_content.gameObject);
            if (_itemPrefabObject == null || _dataProvider == null)
            {
                return;
            }
            // Every rebuild starts from the top of a vertical list.
            scrollRect.verticalNormalizedPosition = 1;
            int totalCount = _dataProvider.Count;
            // The content is resized only if the count differs from the stored one; a prefab
            // change with the same count keeps the old size.
            SetDataCount(totalCount);

            // Replaces every listener on the ScrollRect's value event, including ones added
            // elsewhere.
            scrollRect.onValueChanged.RemoveAllListeners();
            scrollRect.onValueChanged.AddListener(OnValueChanged);
            _unUseItem.Clear();
            _listItem.Clear();
            SetUpdateRectItem(0);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void Refresh()
        {
            // Marks all shown items for rebind on the next Update, then refills the window from
            // the current line so missing indices get items.
            _updateAll = true;
            SetDirty(true);
            SetUpdateRectItem(GetCurScrollPerLineIndex(false));
        }

        /// <summary>
        /// 设置显示起始位置
        /// </summary>
        public void SetPosition(Vector2 position)
        {
            scrollRect.normalizedPosition = position;
        }

        /// <summary>
        /// 物体数量
        /// </summary>
        /// <param name="count"></param>
        void SetDataCount(int count)
        {
            // Same count means no resize.
            if (_dataCount.Equals(count))
            {
                return;
            }
            _dataCount = count;
            UpdateContentSize();
        }

        /// <summary>
        /// 当前Index发生变化时
        /// </summary>
        /// <param name="normalizedPosition"></param>
        private void OnValueChanged(Vector2 normalizedPosition)
        {
            // Every scroll change flags sibling reordering and updates the buttons; the window is
            // recomputed only when the first visible line changes.
            _scrollDirty = true;
            UpdateBtnState();
            int nextIndex = GetCurScrollPerLineIndex(false);
            if (nextIndex == _curScrollPerLineIndex)
            {
                return;
            }
            SetUpdateRectItem(nextIndex);
        }

        /// <summary>
        /// 按钮状态更新
        /// </summary>
        void UpdateBtnState()
        {
            // Horizontal position 0 is the left end and vertical 1 is the top, so backward and
            // forward swap tests between layouts; the end test uses a bound just below 1, so
            // 0.9999999 already counts as the end.
            float position = GetNormalizedPosition();
            if (layout == Layout.Horizontal)
            {
                if (backwardButton != null)
                {
                    backwardButton.interactable = (position > 0);
                }
                if (forwardButton != null)
                {
                    // 跨平台完美修复
                    forwardButton.interactable = (position < 0.9999998);
                }
            }
            else
            {
                if (backwardButton != null)
                {
                    // 跨平台完美修复
                    backwardButton.interactable = (position < 0.9999998);
                }
                if (forwardButton != null)
                {
                    forwardButton.interactable = (position > 0);
                }
            }
        }

        /// <summary>
        /// 获取内容物体的归一化坐标
        /// </summary>
        /// <returns></returns>
        float GetNormalizedPosition()
        {
            return layout == Layout.Horizontal ? scrollRect.horizontalNormalizedPosition : scrollRect.verticalNormalizedPosition;
        }

        /// <summary>
        /// 更新显示的子物体
        /// </summary>
        void SetUpdateRectItem(int scrollPerLineIndex)
        {
            if (scrollPerLineIndex < 0)
            {
                scrollPerLineIndex = 0;
            }
            _curScrollPerLineIndex = scrollPerLineIndex;
            int numPerScroll = _lineCount * _numPerLine;
            // Highest start index that still lets a full window fit in the data; e.g. 50 items, 6
            // lines of 3 gives 50 - 18 = 32.
            int maxDataIndex = (_dataProvider == null ? 0 : _dataProvider.Count - numPerScroll);
            // The start line moves back by the lines that the leading padding spans, ceil
            // horizontally and floor vertically; e.g. paddingTop 130, cell 100, spacing 20 moves
            // it back floor(130 / 120) = 1 line.
            int startItemIndex = (layout == Layout.Horizontal ? (_curScrollPerLineIndex - Mathf.CeilToInt(paddingLeft / (_cellWidth + childWidthSpace))) * _numPerLine : (_curScrollPerLineIndex - Mathf.FloorToInt(paddingTop / (_cellHeight + childHeightSpace))) * _numPerLine);
            if (startItemIndex > maxDataIndex)
            {
                startItemIndex = maxDataIndex;
            }
            int endItemIndex = startItemIndex + numPerScroll;
            // Runs backward because items are removed from _listItem inside the loop; each one
            // outside [start, end) is reported to onReclaimItem, hidden by Index -1 and queued for
            // reuse.
            for (int i = _listItem.Count - 1; i >= 0; --i)
            {
                ScrollViewItem item = _listItem[i];
                int itemIndex = item.Index;
                if (itemIndex >= startItemIndex && itemIndex < endItemIndex)
                {
                    continue;
                }
                if (onReclaimItem != null)
                {
                    onReclaimItem(item.gameObject, item.itemData, itemIndex);
                }
                item.Index = -1;
                _listItem.Remove(item);
                _unUseItem.Enqueue(item);
            }
            // Creation is deferred to a coroutine hosted on the shared CoroutineProvider instance
            // rather than on this component.
            SingletonMono<CoroutineProvider>.Instance.StartCoroutine(ShowItems(startItemIndex, endItemIndex));
        }

        IEnumerator ShowItems(int startDataIndex,int endDataIndex)
        {
            // Nothing is created before the end of the current frame.
            yield return new WaitForEndOfFrame();
            int cnt = 0;
            for (int i = startDataIndex; i < endDataIndex; i++)
            {
                // The window may run past the data at the end; those indices are skipped.
                if (i >= _dataCount)
                {
                    continue;
                }
                // Indices that kept their item through reclaiming are not created again.
                if (IsExistDataByDataIndex(i))
                {
                    continue;
                }
                CreateItem(i);
                // Yields after every renderSpeed creations; e.g. renderSpeed 2 and 12 missing
                // items spread creation over 6 frames after the first wait.
                if ((++cnt)%renderSpeed == 0)
                {
                    yield return new WaitForEndOfFrame();
                }
            }
        }

        /// <summary>
        /// 增加Item显示
        /// </summary>
        /// <param name="itemIndex"></param>
        public void AddItem(int itemIndex)
        {
            // itemIndex equal to _dataCount is allowed and means appending at the end.
            if (itemIndex < 0 || itemIndex > _dataCount)
            {
                return;
            }

            int count = _listItem.Count; //只有实例化的ScrollViewItem才能调用_scrollView.SetDataCount
            // Shown items only need shifting when none exist yet or one of them is at or past the
            // last data index or the insertion point.
            bool changed = count == 0;
            if (!changed)
            {
                //检查添加的数据是否在显示队列中
                for (int i = count - 1; i >= 0; --i)
                {
                    ScrollViewItem item = _listItem[i];
                    if (item.Index >= _dataCount - 1 || item.Index >= itemIndex)
                    {
                        changed = true;
                        break;
                    }
                }
            }
            // Every add grows the count before the shift.
            SetDataCount(_dataCount + 1);
            if (changed)
            {
                //改变索引后的显示数据
                for (int i = 0; i < count; i++)
                {
                    ScrollViewItem item = _listItem[i];
                    int itemDataIndex = item.Index;
                    // Shown items at or after the insertion point move up one index; e.g. shown
                    // 0-5, insert at 3: 3, 4 and 5 become 4, 5 and 6, and the window refill below
                    // then fills 3 and reclaims any index now outside.
                    if (itemDataIndex >= itemIndex)
                    {
                        item.Index = itemDataIndex + 1;
                    }
                    item = null;
                }
                SetUpdateRectItem(GetCurScrollPerLineIndex(false));
            }
            else
            {
                // Nothing shown needs moving, so the new index is only marked dirty for the next
                // Update.
                UpdateItem(itemIndex);
            }
        }

        /// <summary>
        /// 刷新子物体Item显示
        /// </summary>
        /// <param name="itemIndex"></param>
        public void UpdateItem(int itemIndex)
        {
            // Rebinding waits for the next Update's OnUpdate; repeated updates of one index in a
            // frame add it once.
            if (!_dirtyItemIndexes.Contains(itemIndex))
            {
                _dirtyItemIndexes.Add(itemIndex);
                SetDirty(true);
            }
        }

        /// <summary>
        /// 删除子物体Item显示
        /// </summary>
        /// <param name="itemIndex"></param>
        public void DelItem(int itemIndex)
        {
            if (itemIndex < 0 || itemIndex >= _dataCount)
            {
                return;
            }
            // Taken before the count shrinks: true when the list holds at least as many items as
            // there are data entries, and then the removed item's object is destroyed instead of
            // pooled.
            bool inited = _listItem.Count >= _dataCount;
            SetDataCount(_dataCount - 1);

            // Runs backward because the matching item is removed from the list inside the loop.
            for (int i = _listItem.Count - 1; i >= 0; --i)
            {
                ScrollViewItem item = _listItem[i];
                int itemDataIndex = item.Index;
                if (itemDataIndex == itemIndex)
                {
                    _listItem.Remove(item);
                    // 跨平台一致修复（已经完成Item创建时执行Destory）
                    if (inited)
                    {
                        Destroy(item.gameObject);
                    }
                    else
                    {
                        item.Index = -1;
                        _unUseItem.Enqueue(item);
                    }
                }
                // Later indices move down one; e.g. deleting 2 from shown 0-5 turns 3, 4 and 5
                // into 2, 3 and 4, and the refill below covers the gap.
                if (itemDataIndex > itemIndex)
                {
                    item.Index = itemDataIndex - 1;
                }
            }
            SetUpdateRectItem(GetCurScrollPerLineIndex(false));
        }
        

        /// <summary>
        /// 根据下标获取子物体
        /// </summary>
        /// <param name="index"></param>
        public ScrollViewItem GetItem(int index)
        {
            // Indexes _listItem, whose order follows when items were added to it, not their data
            // index.
            if (index < 0 || index >= _listItem.Count)
            {
                return null;
            }
            return _listItem[index];
        }

        /// <summary>
        /// 根据数据下标获取子物体
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        public ScrollViewItem GetItemByDataIndex(int itemIndex)
        {
            if (_listItem == null || _listItem.Count <= 0)
            {
                return null;
            }

            // Linear search; the first item holding that data index is returned, null if none
            // does.
            for (int i = 0, size = _listItem.Count; i < size; ++i)
            {
                if (_listItem[i].Index == itemIndex)
                {
                    return _listItem[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 获取下标的位置
        /// </summary>
        /// <param name="index"></param>
        public Vector3 GetLocalPositionByIndex(int index)
        {
            float x = 0;
            float y = 0;
            float z = 0;
            switch (layout)
            {
                // 横向滚动
                case Layout.Horizontal:
                    // Horizontal: the column is index / _numPerLine and the row within it is index
                    // % _numPerLine; the top padding moves it down, as in the vertical layout.
                    x = (index / _numPerLine) * (_cellWidth + childWidthSpace) + paddingLeft;
                    y = -(index % _numPerLine) * (_cellHeight + childHeightSpace) - paddingTop;
                    break;
                // 纵向滚动
                case Layout.Vertical:
                    // Vertical: column is index % _numPerLine and row is index / _numPerLine
                    // (integer division); e.g. 3 per line, cell 100 x 80, spacings 20 and 10,
                    // index 7 gives x = 120 + paddingLeft, y = -180 - paddingTop before the pivot
                    // offsets.
                    x = (index % _numPerLine) * (_cellWidth + childWidthSpace) + paddingLeft;
                    y = -(index / _numPerLine) * (_cellHeight + childHeightSpace) - paddingTop;
                    break;
                default:
                    break;
            }
            // X轴偏移
            x = x + _cellOffsetX;
            // Y轴偏移
            y = y + _cellOffsetY;
            // z stays 0, so items lie flat on the content.
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// 实例化子物体预制体
        /// </summary>
        /// <param name="itemIndex"></param>
        private void CreateItem(int itemIndex)
        {
            if (_listItem == null)
            {
                return;
            }
            // A pooled item is reused first; a new instance is made under the content only when
            // the queue is empty.
            ScrollViewItem item = _unUseItem.Count > 0
                ? _unUseItem.Dequeue()
                : AddChild(_itemPrefabObject, _content).AddComponent<ScrollViewItem>();
            // The container must be set before Index, because the Index setter does nothing while
            // it has no container.
            item.WarpContent = this;
            item.Index = itemIndex;
            _listItem.Add(item);
        }

        /// <summary>
        /// 是否维护了此数据下标Item
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        private bool IsExistDataByDataIndex(int itemIndex)
        {
            // Same linear search as GetItemByDataIndex, reporting only whether a match exists.
            if (_listItem == null || _listItem.Count <= 0)
            {
                return false;
            }
            for (int i = 0, size = _listItem.Count; i < size; ++i)
            {
                if (_listItem[i].Index == itemIndex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 当前显示的行（纵向滚动：第一列）（横向滚动：第一行）
        /// </summary>
        /// <returns></returns>
        int GetCurScrollPerLineIndex(bool round = false)
        {
            int index = 0;
            switch (layout)
            {
                // 横向滚动
                case Layout.Horizontal:
                    float linePosition = _content.anchoredPosition.x / (_cellWidth + childWidthSpace);
                    index = round ? -Mathf.RoundToInt(linePosition) : -Mathf.CeilToInt(linePosition);
                    break;
                // 纵向滚动
                case Layout.Vertical:
                    linePosition = _content.anchoredPosition.y / (_cellHeight + childHeightSpace);
                    // Scrolling down moves content up, making y positive; e.g. y = 190, pitch 120
                    // gives 1.58, floor 1, or 2 when rounding.
                    index = round ? Mathf.RoundToInt(linePosition) : Mathf.FloorToInt(linePosition);
                    break;
                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// 更新内容大小
        /// </summary>
        void UpdateContentSize()
        {
            // 行数
            int lineCount = Mathf.CeilToInt(_dataCount/(float)_numPerLine);
            // Scroll-axis extent is cells, the gaps between them and both paddings; e.g. 7 items,
            // 3 per line, cell 100, spacing 20 gives 3 lines and 340. The cross axis is the two
            // paddings over the zero size Start gave it, set once rather than added on each call.
            switch (layout)
            {
                // 横向滚动
                case Layout.Horizontal:
                    // Horizontal uses the same formula along x; with no data lineCount is 0 and
                    // the extent comes out as the two paddings minus one spacing.
                    _content.sizeDelta = new Vector2(_cellWidth * lineCount + childWidthSpace * (lineCount - 1) + paddingLeft + paddingRight, paddingTop + paddingBottom);
                    break;
                // 纵向滚动
                case Layout.Vertical:
                    _content.sizeDelta = new Vector2(paddingLeft + paddingRight, _cellHeight * lineCount + childHeightSpace * (lineCount - 1) + paddingTop + paddingBottom);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 实例化子物体
        /// </summary>
        /// <param name="goPrefab"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        GameObject AddChild(GameObject goPrefab, Transform parent)
        {
            if (goPrefab == null || parent == null)
            {
                return null;
            }
            GameObject go = Instantiate(goPrefab);
            // The instance takes the parent's layer.
            go.layer = parent.gameObject.layer;
            // Passing false keeps the prefab's local position, rotation and scale under the new
            // parent instead of its world transform.
            go.transform.SetParent(parent, false);
            // 调整物体统一大小
            if (controlChildSize || forceChildWidth > 0 || forceChildHeight > 0)
            {
                RectTransform rectTransform = go.transform as RectTransform;
                if (rectTransform != null)
                {
                    // With any size control on, every new instance gets the computed cell size,
                    // whatever the prefab's own size.
                    rectTransform.sizeDelta = new Vector2(_cellWidth, _cellHeight);
                }
            }
            return go;
        }

        /// <summary>
        /// 物体排序
        /// </summary>
        void UpdateSortedScrollViewItemList()
        {
            // A fresh copy of the shown items each call; sorting it leaves _listItem's order
            // unchanged.
            _sortedList = new List<ScrollViewItem>();
            for (int i = 0, size = _listItem.Count; i < size; ++i)
            {
                _sortedList.Add(_listItem[i]);
            }
            // Ascending by scaleRatio; List.Sort isn't stable, so tied items may swap.
            _sortedList.Sort(_itemComparer);
        }

        /// <summary>
        /// 设置层级
        /// </summary>
        void SetSiblingIndex()
        {
            for (int i = 0, size = _sortedList.Count; i < size; ++i)
            {
                // 扩压（可能已经回收，但还放在列表中）
                if (_sortedList[i] == null)
                {
                    continue;
                }
                // Sibling index equals rank, so items with a higher scaleRatio are drawn later,
                // above the others.
                _sortedList[i].transform.SetSiblingIndex(i);
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        protected override void OnDestroy()
        {
            // Drops scene references and callbacks and empties both item collections.
            base.OnDestroy();
            scrollRect = null;
            backwardButton = null;
            forwardButton = null;
                
            _content = null;
            _rectTransform = null;
            _itemPrefabObject = null;

            onInitItem = null;
            onReclaimItem = null;

            if (_listItem != null)
            {
                _listItem.Clear();
                _listItem = null;
            }

            if (_unUseItem != null)
            {
                _unUseItem.Clear();
                _unUseItem = null;
            }
        }

        /// <summary>
        /// 子控件
        /// </summary>
        [DisallowMultipleComponent]
        public class ScrollViewItem : BaseMono
        {
            /// <summary>
            /// 下标
            /// </summary>
            int _index;
            /// <summary>
            /// 内容物体
            /// </summary>
            ScrollViewReused _scrollView;
            /// <summary>
            /// CanvasGroup
            /// </summary>
            CanvasGroup _canvasGroup;
            /// <summary>
            /// 数据
            /// </summary>
            public Data itemData { get; private set; }
            /// <summary>
            /// 相对原点的缩放比
            /// </summary>
            public float scaleRatio { get; private set; }

            protected override void OnDestroy()
            {
                base.OnDestroy();
                _scrollView = null;
            }

            /// <summary>
            /// 容器
            /// </summary>
            public ScrollViewReused WarpContent
            {
                set
                {
                    // Write-only; CreateItem sets it before Index, and Update reads the
                    // container's settings every frame.
                    _scrollView = value;
                }
            }

            protected override void Start()
            {
                base.Start();
                // The CanvasGroup is optional; without one only the scale changes.
                _canvasGroup = GetComponent<CanvasGroup>();
            }

            private void Update()
            {
                // Runs only with scaling on and a non-inverted scale range.
                if (_scrollView.enableScale && _scrollView.maxScale >= _scrollView.minScale)
                {
                    float scaleDiffer = _scrollView.maxScale - _scrollView.minScale;
                    float posInViewport;
                    if (_scrollView.layout == Layout.Horizontal)
                    {
                        float viewportWidth = _scrollView._rectTransform.rect.width;
                        // Position inside the viewport is the item's x on the content minus how
                        // far the content has scrolled: (content width - viewport width) *
                        // normalized x.
                        posInViewport = transform.localPosition.x - (_scrollView._content.rect.width - viewportWidth) * _scrollView.scrollRect.normalizedPosition.x;
                        // The larger of pivot and 1 - pivot is the farthest a viewport edge can be
                        // from the pivot; subtracting the item's distance from the pivot, in
                        // viewport fractions, leaves how close it is.
                        scaleRatio = (_scrollView.scalePivot > 0.5 ? _scrollView.scalePivot : 1f - _scrollView.scalePivot) - Mathf.Abs(_scrollView.scalePivot - posInViewport/viewportWidth);
                    }
                    else
                    {
                        float viewportHeight = _scrollView._rectTransform.rect.height;
                        // Items go down with negative y and normalized y is 1 at the top, hence -y
                        // and 1 - y here.
                        posInViewport = -transform.localPosition.y - (_scrollView._content.rect.height - viewportHeight) * (1f - _scrollView.scrollRect.normalizedPosition.y);
                        scaleRatio = (_scrollView.scalePivot > 0.5 ? _scrollView.scalePivot : 1f - _scrollView.scalePivot) - Mathf.Abs(_scrollView.scalePivot - posInViewport/viewportHeight);
                    }
                    // Dividing by that same span gives 1 at the pivot and 0 at the farthest edge;
                    // e.g. pivot 0.5, item at 0.25 of the viewport gives (0.5 - 0.25) / 0.5 = 0.5,
                    // so with scales 0.6..1 the scale is 0.8.
                    scaleRatio = scaleRatio/(_scrollView.scalePivot > 0.5 ? _scrollView.scalePivot : 1f - _scrollView.scalePivot);
                    if (scaleRatio < 0)
                    {
                        scaleRatio = 0;
                    }
                    else if (scaleRatio > 1)
                    {
                        scaleRatio = 1;
                    }
                    float scale = _scrollView.minScale + scaleDiffer * scaleRatio;
                    transform.localScale = new Vector3(scale, scale);
                    // Alpha uses the same ratio, only when minAlpha is below 1, the range isn't
                    // inverted and a CanvasGroup was found.
                    if (_scrollView.minAlpha < 1 && _scrollView.maxAlpha >= _scrollView.minAlpha && _canvasGroup != null)
                    {
                        float alphaDiffer = _scrollView.maxAlpha - _scrollView.minAlpha;
                        _canvasGroup.alpha = _scrollView.minAlpha + alphaDiffer * scaleRatio;
                    }
                }
            }

            /// <summary>
            /// 索引
            /// </summary>
            public int Index
            {
                get { return _index; }
                set
                {
                    // Without a container the assignment is ignored entirely and _index keeps its
                    // old value.
                    if (_scrollView == null)
                    {
                        return;
                    }
                    _index = value;
                    // Position is set even for -1, before the item is hidden.
                    transform.localPosition = _scrollView.GetLocalPositionByIndex(_index);
                    if (_index >= 0)
                    {
                        transform.gameObject.SetActive(true);
                        // Binds only when a callback is set and the index is within the provider's
                        // count; otherwise itemData keeps its previous value, which is what
                        // onReclaimItem later receives.
                        if (_scrollView.onInitItem != null && _index < _scrollView.dataProvider.Count)
                        {
                            itemData = _scrollView.dataProvider.Get(_index);
                            _scrollView.onInitItem(gameObject, itemData, _index);
                        }
                    }
                    else
                    {
                        transform.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// 排序组件
        /// </summary>
        public class ItemComparer : IComparer<ScrollViewItem>
        {
            /// <summary>
            /// Orders by scaleRatio ascending; equal ratios compare as 0.
            /// </summary>
            public int Compare(ScrollViewItem x, ScrollViewItem y)
            {
                if (x.scaleRatio < y.scaleRatio)
                {
                    return -1;
                }
                if (x.scaleRatio > y.scaleRatio)
                {
                    return 1;
                }
                return 0;
            }
        }
    }
}

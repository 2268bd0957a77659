/*
 * Virtualizes a ScrollRect list whose items have different sizes, so only a window of lineCount +
 * 1 data indices near the scroll position has live item objects, which are pooled and reused as
 * the view moves. Data arrives through a DataProvider, which is adopted on a dirty Update with its
 * add and remove events routed to AddItem and DelItem, or one queued item per frame from
 * EnqueueData. When a ScrollViewItem gets an index it zeroes its size along the layout axis and
 * waits until layout gives it a real size. It then stores that size in the shared Position list
 * and asks the control to recompute offsets. Offsets are built backwards from the last data index,
 * which sits at the origin, and are applied a few frames later, with DOTween moves near the end of
 * the list; content size is also written after a frame delay so bursts of measurements settle
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TordeZo;
namespace VelbeRex.CYTERIA.UI{
    [ExecuteInEditMode]
    [DisallowMultipleComponent]
    [AddComponentMenu("UI/Extends/Scroll View Flow", 50)]//缓动滑动控件
    public class ScrollViewFlow : BaseMono {
        /// <summary>
        /// Number of further Update calls a content-size change must wait before it is written to
        /// the content's sizeDelta; see OnUpdate.
        /// </summary>
        static int _contentSizeRate = 5;

        public enum Layout{
            Horizontal,
            Vertical
        }

        [SerializeField]
        private GameObject _itemPrefab;
        /// <summary>
        /// Item预制体
        /// </summary>
        public GameObject itemPrefab{
            get { return _itemPrefab; }
            set{
                _itemPrefab = value;
                SetDirty(true);
            }
        }


        /// <summary>
        /// 滚动布局模式
        /// </summary>
        public Layout layout = Layout.Horizontal;
        /// <summary>
        /// 行数或列数(根据layout 这里表示行数或列数)
        /// </summary>
        public int lineCount = 10;
        /// <summary>
        /// 单元格水平间距
        /// </summary>
        [Range(-50,100)]
        public float cellWidthSpace = 0;
        /// <summary>
        /// 单元格垂直间距
        /// </summary>
        [Range(-50,100)]
        public float cellHeightSpace = 0;

        /// <summary>
        /// 当前滚动步值，与按钮的点击滚动有很大关系
        /// </summary>
        public int scrollStep = 1;

        /// <summary>
        /// 滚动动画时常
        /// </summary>
        [Range(0.1f, 2f)]
        public float scrollDuration = 0.5f;

        /// <summary>
        /// How many items ShowItems creates before waiting for the next end of frame; with 4 and 11
        /// missing items, creation spreads over three frames after the initial wait.
        /// </summary>
        [Range(1, 10)]
        public int renderSpeed = 4;

        /// <summary>
        /// Taken from the parent in OnEnable when left unassigned; its content is the RectTransform
        /// that items are parented to and that gets resized.
        /// </summary>
        public ScrollRect scrollRect;

        GameObject _itemPrefabObject;
        RectTransform _content;

        /// <summary>
        /// Called by ScrollViewItem.Index with the item object, the provider's entry at that index
        /// (cast to Data) and the data index, each time an item is bound to an index below the data
        /// count.
        /// </summary>
        public Action<GameObject, IData, int> onInitItem;
        /// <summary>
        /// Invoked from SetUpdateRectItem when an item leaves the visible window, before it is
        /// pooled; DelItem pools or destroys items without calling it.
        /// </summary>
        public Action<GameObject, int> onReclaimItem;
        
        DataProvider _dataProvider;
        public DataProvider dataProvider {
            get{
                if(_dataProvider == null){
                    // A new provider is only staged, once, keeping queued data; later reads return
                    // it. _dataProvider stays null until the next dirty Update adopts it.
                    if(_newDataProvider == null){
                        _newDataProvider = new DataProvider();
                        SetDirty(true);
                    }
                    return _newDataProvider;
                }
                return _dataProvider;
            }
            set{
                ClearData();
                _newDataProvider = value;
                SetDirty(true);
            }
        }
        /// <summary>
        /// Provider waiting to be adopted or merged by UpdateDataProvider; null when nothing is
        /// pending.
        /// </summary>
        DataProvider _newDataProvider;

        /// <summary>
        /// Cached provider count that bounds the index loops; updated through SetDataCount.
        /// </summary>
        int _dataCount = 0;

        /// <summary>
        /// One Position per data index, holding the measured size and the offset on the layout
        /// axis; entries not yet measured have width and height 0, which FixItemsPosition treats as
        /// a stop.
        /// </summary>
        List<Position> _listPosition = new List<Position>();

        /// <summary>
        /// Frame counter for the delayed content resize: 0 means idle, UpdateContentSize restarts
        /// it at 1, and OnUpdate writes the size once it passes _contentSizeRate.
        /// </summary>
        int _contentSizeChanged = 0;

        /// <summary>
        /// 数据队列
        /// </summary>
        Queue<IData> _dataQueue = new Queue<IData>();

        /// <summary>
        /// Window end last passed to SetUpdateRectItem; OnValueChanged skips work while the scroll
        /// index still equals it.
        /// </summary>
        int _curScrollPerLineIndex = -1;

        /// <summary>
        /// Items currently bound to a data index, in no particular order; _unUseItem holds
        /// deactivated items with Index -1 for CreateItem to reuse.
        /// </summary>
        List<ScrollViewItem> _listItem = new List<ScrollViewItem>();
        Queue<ScrollViewItem> _unUseItem = new Queue<ScrollViewItem>();

        /// <summary>
        /// Accumulated size from measured items; it reaches the content only after the delay in
        /// OnUpdate.
        /// </summary>
        Vector2 _contentSize = Vector2.zero;

        /// <summary>
        /// Pending range of data indices whose offsets changed and whose live items still need
        /// moving; -1 means none.
        /// </summary>
        int _fixStartIndex = -1;
        int _fixEndIndex = -1;

        /// <summary>
        /// Counts Update calls since the pending range last widened; ApplyFixItemsPosition acts
        /// once it reaches 5.
        /// </summary>
        int _applyFixItemsPositionFlag = 0;


        void Awake(){

        }

        protected override void Start(){
            base.Start();

            // _content was found in OnEnable, which runs before Start; the content starts empty
            // and grows as items are measured.
            _content.sizeDelta = Vector2.zero;
        }

        /// <summary>
        /// Runs in edit mode too. Without an assigned ScrollRect the parent must carry one, because
        /// its content is read next.
        /// </summary>
        void OnEnable(){
            if(scrollRect == null){
                scrollRect = transform.parent.GetComponent<ScrollRect>();
            }

            _content = scrollRect.content;
        }


        void OnDisable(){

        }

        /// <summary>
        /// Provider event listeners; the event parameter is the data index that was inserted or
        /// removed.
        /// </summary>
        void OnItemAdd(IEvent evt){
            AddItem((int)evt.Params);
        }
        
        void OnItemRemove(IEvent evt){
            DelItem((int)evt.Params);
        }
        void Update(){
            OnUpdate();
        }

        void OnUpdate(){
            // Content size is written only after _contentSizeRate quiet calls: the counter, set to
            // 1, reaches 6 on the fifth call, and each UpdateContentSize in between restarts it.
            if(_contentSizeChanged > 0 ){
                if((_contentSizeChanged += 1)> _contentSizeRate){
                    _contentSizeChanged = 0;
                    ApplyContentSize();
                }
            }
            // Pending position fixes are applied before the dirty check, because item measurements
            // happen while the control itself may be clean.
            if(_fixStartIndex >= 0 && _fixEndIndex >= 0){
                ApplyFixItemsPosition();
            }
            if(!isDirty){
                return;
            }
            // A changed prefab rebuilds everything and ends the frame; the dirty flag stays set,
            // so the provider and queue are handled on the next Update.
            if(_itemPrefabObject != _itemPrefab){
                _itemPrefabObject = _itemPrefab;
                Initialize();
                return;
            }
            // Staged providers are adopted or merged before dequeuing, so an item taken this frame
            // goes into the adopted provider.
            UpdateDataProvider();
            // Dirty clears only once the queue is empty, so this path repeats every frame until
            // all queued data is added.
            if(_dataQueue.Count == 0){
                SetDirty(false);
                return;
            }
            // Only one queued item is added per frame, so a large EnqueueData batch spreads over
            // many frames. With no provider yet, the getter stages one for the item.
            var data = _dataQueue.Dequeue() as Data;
            dataProvider.Add(data);
        }
        /// <summary>
        /// The first adoption takes the staged provider itself, wires its events to AddItem and
        /// DelItem and rebuilds. Later ones copy the staged entries into the adopted provider in
        /// place, so its listeners stay attached.
        /// </summary>
        void UpdateDataProvider(){
            if(_newDataProvider == null){
                return;
            }
            if(_dataProvider == null){
                _dataProvider = _newDataProvider;
                _dataProvider.RemoveAllListeners();
                _dataProvider.AddListener("OnItemAdd",OnItemAdd);
                _dataProvider.AddListener("OnItemRemove",OnItemRemove);
                Initialize();
            }else{
                int oldCount = _dataProvider.Count;
                int newCount = _newDataProvider.Count;
                
                // Overlapping indices are overwritten and extra staged entries appended; with 5
                // old and 3 new entries, indices 0..2 are set, then 4 and 3 are removed, walking
                // down so each RemoveAt leaves lower indices unchanged.
                for(int i = 0;i < newCount;i++){
                    if(i >= oldCount){
                        _dataProvider.Add(_newDataProvider.Get(i));
                    }else{
                        _dataProvider.Set(i,_newDataProvider.Get(i));
                    }
                }
                for(int j = oldCount - 1;j >= newCount;j--){
                    _dataProvider.RemoveAt(j);
                }
                SetDataCount(newCount);
            }
            // With nothing staged, the dataProvider getter returns the adopted provider from here
            // on.
            _newDataProvider = null;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void Initialize(){
            // Needs OnEnable to have found the content. Old children are cleared even when nothing
            // can be built yet, such as a prefab set before any provider is adopted.
            if(scrollRect == null || _content == null){
                return ;
            }
            Utils.ClearChildObjects(_content.gameObject);
            if(_itemPrefabObject == null || _dataProvider == null){
                return ;
            }
            int amount = _dataProvider.Count;
            // Positions and content size measured with an earlier prefab are dropped.
            _listPosition.Clear();
            ResetContentSize();
            
            // Every data index starts unmeasured and marked new, so its first measurement is added
            // to the content size.
            for(int i = 0;i < amount;i++){
                _listPosition.Add(new Position(){isNew = true});
            }
            SetDataCount(amount);

            // The listener is replaced rather than added, so repeated Initialize calls don't stack
            // scroll handlers.
            scrollRect.onValueChanged.RemoveAllListeners();
            scrollRect.onValueChanged.AddListener(OnValueChanged);

            // Pooled and live item references are dropped after the content's children were
            // cleared above.
            _unUseItem.Clear();
            _listItem.Clear();
            
            // Starts the window at the last data index, which sits at the content origin; with 20
            // items and lineCount 10 it shows indices 9..19.
            SetUpdateRectItem(_dataCount - 1);
        }

        /// <summary>
        /// Marks dirty and re-windows around the current scroll index; items already bound inside
        /// the window keep their binding.
        /// </summary>
        public void Refresh(){
            SetDirty(true);
            SetUpdateRectItem(GetCurrentIndex());
        }
        /// <summary>
        /// Recomputes offsets from index down to 0, each from its successor: the last data index
        /// sits at 0 and item i at its successor's offset plus size. With 3 items, widths 100 for
        /// index 2 and 80 for index 1, index 1 gets x 100 and index 0 gets x 180. The walk stops at
        /// the first successor with no measured size, then widens the pending range that
        /// ApplyFixItemsPosition uses.
        /// </summary>
        void FixItemsPosition(int index){
            int lastIndex = _dataCount - 1;
            int startIndex = index;
            int minIndex = 0;
            for(int i = startIndex;i >= minIndex;i--){
                if(i == lastIndex){
                    _listPosition[i].x = 0;
                    _listPosition[i].y = 0;
                }else{
                    var item = _listPosition[i + 1];
                    if(layout == Layout.Horizontal){
                        if(item.width.Equals(0.0f)){
                            minIndex = i + 1;
                            break;
                        }
                        _listPosition[i].x = item.x + item.width;
                    }else{
                        if(item.height.Equals(0.0f)){
                            minIndex = i + 1;
                            break;
                        }
                        _listPosition[i].y = item.y + item.height;
                    }
                }
            }
            // The range only widens, and each widening restarts the frame delay.
            if(_fixStartIndex == -1 || minIndex < _fixStartIndex){
                _applyFixItemsPositionFlag = 1;
                _fixStartIndex = minIndex;
            }
            if(_fixEndIndex == -1 || startIndex > _fixEndIndex){
                _applyFixItemsPositionFlag = 1;
                _fixEndIndex = startIndex;
            }

        }
        /// <summary>
        /// Waits until the flag, set to 1 when the range widened, reaches 5 on the fourth call, so
        /// neighbouring items can finish measuring, then moves each live item whose index is in the
        /// range and clears the range.
        /// </summary>
        void ApplyFixItemsPosition(){
            if(_fixStartIndex >= 0 && _fixEndIndex >= 0){
                if((_applyFixItemsPositionFlag += 1) < 5){
                    return;
                }
                bool isHorizontal = layout == Layout.Horizontal;
                for(int i = _listItem.Count - 1;i >= 0;i--){
                    int itemIndex = _listItem[i].Index;
                    if(itemIndex >= _fixStartIndex && itemIndex <= _fixEndIndex ){
                        Position position = GetItemPosition(itemIndex);
                        bool useMove = true;
                        // The last data index is placed one item size before its target and slides
                        // in; a lone item just snaps.
                        if(itemIndex == _dataCount - 1){
                            if(_dataCount == 1){
                                useMove = false;
                            }else{
                                if(isHorizontal){
                                    _listItem[i].rectTransform.localPosition = new Vector3(position.x - position.width,position.y);
                                }else{
                                    _listItem[i].rectTransform.localPosition = new Vector3(position.x,position.y - position.height);
                                }
                            }
                        }else{
                            // Other items slide only when they are among the final lineCount
                            // indices and not already a unit or more past their target on the
                            // layout axis; the rest snap.
                            if(itemIndex >= _dataCount - lineCount 
                            && ((isHorizontal && _listItem[i].transform.localPosition.x < position.x + 1)
                            || (!isHorizontal && _listItem[i].transform.localPosition.y < position.y + 1) 
                            ) ){
                                useMove = true;
                            }else{
                                useMove = false;
                            }
                        }
                        _listItem[i].ApplyPosition(useMove);
                    }
                }
                _fixStartIndex = -1;
                _fixEndIndex = -1;
            }
        }
        /// <summary>
        /// Out-of-range indices get a fresh, unstored Position, so writes to it are lost.
        /// </summary>
        Position GetItemPosition(int index){
            return index >= 0 && index < _listPosition.Count ? _listPosition[index] : new Position();
        }
        /// <summary>
        /// Stores in place when the index exists, otherwise appends, whatever the index.
        /// </summary>
        void SetItemPosition(int index,Position position){
            if(index >= 0 && index < _listPosition.Count){
                _listPosition[index] = position;
            }else{
                _listPosition.Add(position);
            }
        }
        void SetDataCount(int count){
            if(_dataCount.Equals(count)){
                return;
            }
            _dataCount = count;
        }

        /// <summary>
        /// Scroll events only re-window when the scroll index has changed.
        /// </summary>
        void OnValueChanged(Vector2 vt2){
            int index = GetCurrentIndex();
            if(index == _curScrollPerLineIndex){
                return;
            }
            SetUpdateRectItem(index);
        }

        /// <summary>
        /// Keeps live items for data indices from end - lineCount to end, where end is the argument
        /// clamped to 0..count-1; with 20 items, lineCount 10 and argument 20, indices 9..19 stay.
        /// Items outside are reported through onReclaimItem, hidden by Index -1 and pooled;
        /// ShowItems creates the missing ones.
        /// </summary>
        void SetUpdateRectItem(int scrollPerLineIndex){

            if(scrollPerLineIndex < 0){
                scrollPerLineIndex = 0;
            }
            _curScrollPerLineIndex = scrollPerLineIndex;

            int amount = lineCount;
            int max = _dataCount - 1;
            int endIndex = _curScrollPerLineIndex;
            if(endIndex > max){
                endIndex = max;
            }
            int startIndex = endIndex - amount;//index
            if(startIndex < 0){
                startIndex = 0;
            }//index

            int itemCount = _listItem.Count;
            
			// Walks backwards because items are removed from the list during the loop.
			for(int i = itemCount - 1;i >= 0;i--){
				ScrollViewItem item = _listItem[i];
                int itemIndex = item.Index;
				if(itemIndex < startIndex || itemIndex > endIndex){
                    if(onReclaimItem != null){
                        onReclaimItem(item.gameObject,itemIndex );
                    }
                    item.Index = -1;
                    _listItem.Remove(item);
					_unUseItem.Enqueue(item);
				}
			}
            // Runs on the shared CoroutineProvider rather than on this component.
            SingletonMono<CoroutineProvider>.Instance.StartCoroutine(ShowItems(startIndex,endIndex));
        }

        /// <summary>
        /// Waits for the end of the current frame, then creates missing items, pausing after every
        /// renderSpeed creations. The count is re-checked at each step since data may shrink while
        /// it waits, and existing indices are skipped, so overlapping runs don't duplicate items.
        /// </summary>
        IEnumerator ShowItems(int startDataIndex,int endDataIndex){
            yield return new WaitForEndOfFrame();
            int cnt = 0;
            for(int i = startDataIndex;i <= endDataIndex;i ++){
                if(i >= _dataCount || IsExistDataByDataIndex(i)){
                    continue;
                }
                CreateItem(i);
                cnt++;
                if(cnt % renderSpeed == 0 ){
                    yield return new WaitForEndOfFrame();
                }

            }
            
        }

        /// <summary>
        /// Handles an insert already made in the provider, where an out-of-range index means
        /// append. A new unmeasured Position is inserted there, shifting later entries up with
        /// their data. Live items at or after the index move one higher only when no items exist or
        /// some live item already holds an index at or past the new last index; then the window is
        /// recomputed.
        /// </summary>
        public void AddItem(int itemIndex){
            if(itemIndex < 0 || itemIndex > _dataCount){
                itemIndex = _dataCount;
            }
            SetDataCount(_dataProvider.Count);
            _listPosition.Insert(itemIndex,new Position(){isNew = true});
            
            
            int itemCount = _listItem.Count;
            bool isBottomItem = itemCount == 0;
            for(int i = itemCount - 1;i >= 0;i--){
                var item = _listItem[i];
                if(item.Index >= _dataCount - 1 ){
                    isBottomItem = true;
                    break;
                }
            }
            if(isBottomItem){
                for(int i = itemCount - 1;i >= 0;i--){
                    var item = _listItem[i];
                    int index = item.Index;
                    if(index >= itemIndex){
                        // Setting Index re-binds the item: its size is zeroed, onInitItem runs,
                        // and it is measured again.
                        item.Index = index + 1;
                    }
                    item = null;
                }
            }
            SetUpdateRectItem(GetCurrentIndex());
        }

        /// <summary>
        /// Handles a removal already made in the provider. The removed item's measured size leaves
        /// the content size, its Position is dropped, and later live items shift down one index.
        /// Offsets before it are recomputed from itemIndex - 1, while items after it keep theirs
        /// because offsets are built backwards from the last index. Deleting index 0 recomputes
        /// nothing, since FixItemsPosition(-1) leaves the range end at -1.
        /// </summary>
        public void DelItem(int itemIndex){
            if(itemIndex < 0 || itemIndex >= _dataCount){
                return;
            }
            Position position = GetItemPosition(itemIndex);
            if(!position.width.Equals(0f) || !position.height.Equals(0f)){
                UpdateContentSize(-position.width,-position.height);
            }
            
            _listPosition.RemoveAt(itemIndex);
            SetDataCount(_dataProvider.Count);

            // When live items cover every remaining index, the removed item's object is destroyed;
            // otherwise it is pooled.
            bool isBottomItem = _listItem.Count >= _dataCount;
            for(int i = _listItem.Count - 1;i >= 0;i--){
                ScrollViewItem item = _listItem[i];
                int index = item.Index;
                if(index == itemIndex){
                    _listItem.Remove(item);
                    if(isBottomItem){
                        Destroy(item.gameObject);
                    }else{
                        item.Index = -1;
                        _unUseItem.Enqueue(item);
                        
                    }
                    
                }
                if(index > itemIndex){
                    item.Index = index - 1;
                }
            }
            FixItemsPosition(itemIndex - 1);
            SetUpdateRectItem(GetCurrentIndex());
        }
        
        /// <summary>
        /// Looks up by position in the live list, not by data index; see GetItemByDataIndex.
        /// </summary>
        public ScrollViewItem GetItem(int index){
            if(index < 0 || index >= _listItem.Count){
                return null;
            }
            return _listItem[index];
        }
        /// <summary>
        /// Items reach the provider one per frame from OnUpdate.
        /// </summary>
        public void EnqueueData(IData data){
            _dataQueue.Enqueue(data);
            SetDirty(true);
        }

        /// <summary>
        /// Only the pending queue is cleared; provider data stays.
        /// </summary>
        public void ClearData(){
            _dataQueue.Clear();
        }

        /// <summary>
        /// Reuses a pooled item when one exists, else instantiates the prefab under the content.
        /// WarpContent must be set before Index, since the Index setter ignores values while the
        /// owner is null.
        /// </summary>
        void CreateItem(int itemIndex){
            var item = _unUseItem.Count > 0 ? _unUseItem.Dequeue() :AddChild(_itemPrefabObject,_content).AddComponent<ScrollViewItem>();
            item.WarpContent = this;
            if(itemIndex >= 0){
                item.Index = itemIndex;
            }
            _listItem.Add(item);
        }

        /// <summary>
        /// Linear search over live items; ShowItems uses it to skip indices that already have an
        /// object.
        /// </summary>
        bool IsExistDataByDataIndex(int itemIndex){
            if(_listItem == null || _listItem.Count <= 0){
                return false;
            }
            for(int i = 0,max = _listItem.Count;i < max;i++){
                if(_listItem[i].Index == itemIndex){
                    return true;
                }
            }
            return false;
        }

        public ScrollViewItem GetItemByDataIndex(int itemIndex){
            if(_listItem == null || _listItem.Count <= 0){
                return null;
            }
            for(int i = 0,max = _listItem.Count;i < max;i++){
                if(_listItem[i].Index == itemIndex){
                    return _listItem[i];
                }
            }
            return null;
        }
        

        /// <summary>
        /// Converts the content's scroll offset into the window end used by SetUpdateRectItem.
        /// Walking down from the last index, it takes the first item whose far edge reaches the
        /// offset and returns that index plus 1. With offset 0 and 20 items, index 19 qualifies and
        /// 20 is returned. If none reaches, it returns the count, which is 0 with no data.
        /// </summary>
        int GetCurrentIndex(){
            int index = _dataCount - 1;
            switch(layout){
                case Layout.Horizontal:
                    //x
                    float width = -_content.anchoredPosition.x;
                    for (int i = index; i >= 0; i--) {
                        Position position = GetItemPosition(i);
                        if (position.x + position.width >= width) {
                            index = i;
                            break;
                        }
                    }
                break;
                case Layout.Vertical:
                    //y
                    float height = -_content.anchoredPosition.y;
                    for (int i = index; i >= 0; i--) {
                        Position position = GetItemPosition(i);
                        if (position.y + position.height >= height) {
                            index = i;
                            break;
                        }
                    }
                break;
            }
            return index + 1;
        }

        void ResetContentSize(){
            _contentSize.x = 0;
            _contentSize.y = 0;
        }

        /// <summary>
        /// Adds a measured size, negative on deletion: horizontal layouts grow x with the width,
        /// vertical ones grow y with the height, and either restarts the resize delay.
        /// </summary>
        void UpdateContentSize(float width,float height){
            if(layout == Layout.Horizontal && !width.Equals(0.0f)){
                _contentSizeChanged = 1;
                _contentSize.x += width;
            }else if(!height.Equals(0.0f)){
                _contentSizeChanged = 1;
                _contentSize.y += height;
            }
        }

        void ApplyContentSize(){
            _content.sizeDelta = _contentSize;
        }

        /// <summary>
        /// Copies the parent's layer and parents without keeping world position, so the prefab's
        /// local layout carries over; returns null when either argument is null.
        /// </summary>
        static GameObject AddChild( GameObject goPrefab,Transform parent){

            if(goPrefab == null || parent == null) return null;

            GameObject go = Instantiate(goPrefab);

            go.layer = parent.gameObject.layer;
            go.transform.SetParent(parent,false);

            return go;
        }

        /// <summary>
        /// Drops callbacks, references and the item lists.
        /// </summary>
        protected override void OnDestroy(){
            base.OnDestroy();
            scrollRect = null;
            _content = null;
            _itemPrefabObject = null;
            onInitItem = null;
            onReclaimItem = null;

            if(_listItem != null){
                _listItem.Clear();
                _listItem = null;
            }

            if(_listPosition != null){
                _listPosition.Clear();
                _listPosition = null;
            }

            if(_unUseItem != null){
                _unUseItem.Clear();
                _unUseItem = null;
            }
        }


        /// <summary>
        /// Per-data-index record shared by the control and its items: x and y are the offset from
        /// the content origin, width and height the last measured size (0 until measured), isNew
        /// stays true until the size is added to the content size, and isInited is reset whenever
        /// an item is bound to the index.
        /// </summary>
        public class Position{
            public float x;
            public float y;
            public float width;
            public float height;
            public bool isNew;
            public bool isInited;
            
        }

        /// <summary>
        /// Component added to each instantiated prefab; it holds its data index, measures itself
        /// after binding, and writes the size back into the owner's Position list.
        /// </summary>
        [ExecuteInEditMode, DisallowMultipleComponent]
        public class ScrollViewItem : BaseMono{

            /// <summary>
            /// Data index this object shows; -1 while pooled.
            /// </summary>
            int _index = 0;

            
            ScrollViewFlow _scrollView;

            RectTransform _rectTransform;
            public RectTransform rectTransform{
                get{
                    if(_rectTransform == null){
                        _rectTransform = transform as RectTransform;
                    }
                    return _rectTransform;
                }
            }

            protected override void OnDestroy(){
                base.OnDestroy();
                _scrollView = null;
                _rectTransform = null;
            }


            /// <summary>
            /// Owner control; it must be set before Index.
            /// </summary>
            public ScrollViewFlow WarpContent{
                set{ _scrollView = value; }
            }


            /// <summary>
            /// A non-negative index zeroes the size on the layout axis, activates the object, lets
            /// onInitItem fill it and marks it dirty; a negative index hides it. Without an owner
            /// the value is ignored.
            /// </summary>
            public int Index{
                get{ return _index; }
                set {
                    if(_scrollView == null){
                        return;
                    }
                    _index = value;

                    if(_index >= 0){
                        Position position = _scrollView.GetItemPosition(_index);
                        position.isInited = false;

                        // Zeroing width (horizontal) or height (vertical) makes Update's size
                        // check fail until layout gives the filled item a real size.
                        rectTransform.sizeDelta = _scrollView.layout == Layout.Horizontal ? new Vector2(0,rectTransform.sizeDelta.y) : new Vector2(rectTransform.sizeDelta.x,0);
                        
                        gameObject.SetActive(true);
                        if(_scrollView.onInitItem != null && _index < _scrollView._dataCount){
                            Data data = _scrollView.dataProvider.Get(_index) as Data;
                            _scrollView.onInitItem(gameObject,data,_index);
                        }
                        SetDirty(true);
                    }else{
                        gameObject.SetActive(false);
                    }
                }
            }

            /// <summary>
            /// Acts once a bound item has a non-zero size and records that size in its Position.
            /// The first measurement adds it to the content size and recomputes offsets through
            /// FixItemsPosition, leaving the move to ApplyFixItemsPosition; later ones snap
            /// straight to the stored offset.
            /// </summary>
            void Update(){
                if(!isDirty){
                    return;
                }
                if(rectTransform.rect.width.Equals(0.0f) || rectTransform.rect.height.Equals(0.0f)){
                    return;
                }
                Position position = _scrollView.GetItemPosition(_index);
                position.width = rectTransform.rect.width;
                position.height = rectTransform.rect.height;
                // Stores in place for known indices; for unknown ones GetItemPosition returned a
                // fresh object, which this appends.
                _scrollView.SetItemPosition(_index,position);

                if(position.isNew){
                    _scrollView.UpdateContentSize(position.width,position.height);
                    position.isNew = false;
                    _scrollView.FixItemsPosition(_index);
                }else{
                    ApplyPosition();
                }
                SetDirty(false);
            }

            /// <summary>
            /// Activates the item and places it at its stored offset, either at once or with a 0.3
            /// s DOTween move; DOKill first stops any running tween on the transform so two moves
            /// don't fight.
            /// </summary>
            public void ApplyPosition(bool useTween = false){
                if(_scrollView == null){
                    return;
                }
                gameObject.SetActive(true);
                Position position = _scrollView.GetItemPosition(_index);
                Vector3 vtPosition = new Vector3(position.x,position.y);
                if(useTween){
                    rectTransform.DOKill();
                    rectTransform.DOLocalMove(vtPosition,0.3f);
                }else{
                    rectTransform.localPosition = vtPosition;
                }
                
            }

        }
    }
}

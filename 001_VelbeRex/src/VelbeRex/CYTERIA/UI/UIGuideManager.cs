/*
 * Drives the tutorial guide overlay. While polling runs, every checkInterval seconds it walks the
 * unfinished missions from the MissionProcess table and looks up each mission's rows in the guide
 * sheet. It then tries the registered UIGuideItem components from highest priority down until one
 * has a step that passes the skip and Lua checks. The winning target goes to ShowGuide, which
 * schedules OpenGuidePanel to open GuideMediator and broadcast OnShowGuide; Close schedules the
 * panel's removal. Items with bound sub-keys can also yield a "return" guide. Start caches the
 * Lua, UI and coroutine singletons that the rest of the class uses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TordeZo;

namespace VelbeRex.CYTERIA.UI{

    public class UIGuideManager : SingletonMono<UIGuideManager> {
        /// <summary>
        /// Polling period of OnUpdate in seconds; Close also waits twice this long before removing
        /// the panel.
        /// </summary>
        public static float checkInterval = 0.3f;
        /// <summary>
        /// Limit on OnUpdate runs per StartGuide, where 0 means poll without limit. With 3, three
        /// ticks do work and the fourth stops polling.
        /// </summary>
        public static int maxCheckTimes = 0;
        /// <summary>
        /// Reset value of _foundParentPriority, low enough that the priority filter in OnUpdate
        /// lets ordinary items through.
        /// </summary>
        public static int minPriority = -99;
        /// <summary>
        /// Number of misses, counted once per mission checked, before sub-key guides are tried;
        /// with the default 1 they are tried on the first miss.
        /// </summary>
        public static int findRetry = 1;
        /// <summary>
        /// Missions are visited in ascending "type" order, so earlier types get their guide first.
        /// </summary>
        public static SortField[] missionListSortFields = { new SortField("type", SortType.Asc) };

        /// <summary>
        /// Cached, sorted rows of the MissionProcess table; null until GetMissionList loads it, and
        /// null again after ClearMissionList.
        /// </summary>
        private List<IData> _missionList;
        private int _findCount = 0;
        private bool _lastFoundSubFlag = false;
        private Data _guideSheet;
        /// <summary>
        /// Registered items, kept sorted by ascending priority; OnUpdate walks the list from the
        /// end so higher priorities are tried first.
        /// </summary>
        private IList<UIGuideItem> _guideItems = new List<UIGuideItem>();
        /// <summary>
        /// Items with bound sub-keys collected during one mission's pass; OnUpdate rebuilds it for
        /// every mission.
        /// </summary>
        private IList<UIGuideItem> _subKeyGuideItems = new List<UIGuideItem>();
        private int _checkTimes = 0;
        private bool _visible = true;
        private Data _guideMissionSheet;
        private LuaManager _luaManager;
        private UIManager _uiManager;
        private CoroutineProvider _coroutineProvider;
        private Data _tempGuideInfo;
        /// <summary>
        /// Hash code of the object the guide is shown on; 0 means nothing is shown, which lets
        /// CheckGuide pick a target again.
        /// </summary>
        private int _currentTargetHashCode;
        private string _currentMission;
        private string _currentKey;
        /// <summary>
        /// Step number of the shown guide as stored by ShowGuide: -1 for step 0 or no guide info,
        /// and 0 after Close or Clear.
        /// </summary>
        private int _currentSeq;
        /// <summary>
        /// Priority of the item whose sub-key guide was last found; OnUpdate skips items below it
        /// until a miss resets it.
        /// </summary>
        private int _foundParentPriority;
        private bool _found;
        /// <summary>
        /// Nesting count of Disable calls; the guide is hidden while it is above zero.
        /// </summary>
        private int _disableCounter;
        /// <summary>
        /// Handle of the pending CallLater from ShowGuide or Close; 0 once OpenGuidePanel has run
        /// or when nothing was scheduled.
        /// </summary>
        private int _callLaterHandle;

        private Data guideSheet {
            get {
                // Loaded once from App.GameSheets; under that one version flag an empty Data is
                // used instead, so no mission has guide rows.
                if(_guideSheet == null) {
                    _guideSheet = AppConst.VersionFlag == "banshu" ? new Data() : App.GameSheets.Get("guide") as Data;
                }

                return _guideSheet;
            }
        }

        public Data currentGuideInfo{ get; private set; }
        public GameObject currentTarget{ get; private set; }

        private SkipData _skipData;
        private StoryData _lastStoryData;

        /// <summary>
        /// Each Enable undoes one Disable, and the counter never goes below zero, so extra Enable
        /// calls do not offset future Disables. Example: Disable, Disable, Enable leaves 1, and the
        /// guide stays hidden.
        /// </summary>
        public void Enable() {
            _disableCounter--;

            if(_disableCounter <= 0) {
                _disableCounter = 0;

                SetVisible(true);
            }
        }

        public void Disable() {
            _disableCounter++;

            // A first Disable only raises the counter, and the counter check in OnUpdate hides the
            // guide on the next tick; from the second call on it hides at once.
            if(_disableCounter > 1) {
                SetVisible(false);
            }
        }

        private void SetVisible(bool v) {
            // Skipping unchanged values avoids touching the mediator on every tick while disabled.
            if(_visible == v) {
                return;
            }

            _visible = v;

            // Only an already open GuideMediator is updated here; OpenGuidePanel reapplies a
            // hidden state when the panel opens later.
            GuideMediator mediator = _uiManager.GetMediator("GuideMediator") as GuideMediator;

            if(mediator != null) {
                mediator.SetVisible(v);
            }
        }

        public List<IData> GetMissionList() {
            // Loaded lazily and kept; if the table is missing the result stays null and the load
            // is retried on the next call.
            if(_missionList == null) {
                Table table = App.Database.GetTable<Table>("MissionProcess");

                if(table != null) {
                    _missionList = table.ToDataList();

                    Utils.SortDataList(ref _missionList, missionListSortFields);
                }
            }

            return _missionList;
        }

        /// <summary>
        /// The next GetMissionList call reloads and re-sorts the table, picking up newly completed
        /// missions.
        /// </summary>
        public void ClearMissionList() {
            _missionList = null;
        }

        public void AddGuideItem(UIGuideItem guideItem) {
            int guideItemCount = _guideItems.Count;
            int index = 0;

            // Scans from the end for the last item whose priority is not above the new one and
            // inserts after it, so equal priorities keep registration order. Example: priorities
            // 0, 0, 5 plus a new 0 gives 0, 0, new 0, 5; if no item has a lower or equal priority,
            // the new item goes to the front.
            for(int i = guideItemCount - 1;i >= 0;i--) {
                UIGuideItem item = _guideItems[i];

                // An equal item met before the insertion point makes the call do nothing.
                if(item.Equals(guideItem)) {
                    return;
                }

                if(guideItem.priority >= item.priority) {
                    index = i + 1;
                    break;
                }
            }

            _guideItems.Insert(index, guideItem);
        }

        public void RemoveGuideItem(UIGuideItem guideItem) {
            int index = _guideItems.IndexOf(guideItem);

            if(index >= 0) {
                // Closes the panel first when it is showing this item's plain key.
                if(GetGuideItemKey(guideItem).Equals(_currentKey)) {
                    Close();
                }

                _guideItems.RemoveAt(index);
            }
        }

        /// <summary>
        /// CheckGuideInfo then rejects steps of this mission whose seq is at or above the given
        /// one; skipping from seq 3 still allows steps 1 and 2.
        /// </summary>
        public void SkipGuide(string missionId, int seq) {
            _skipData.missionId = missionId;
            _skipData.seq = seq;
        }

        /// <summary>
        /// Resets the tracking, skip and story state without closing the panel or stopping polling.
        /// </summary>
        public void Clear() {
            currentTarget = null;
            currentGuideInfo = null;
            _currentMission = null;
            _currentKey = null;
            _currentTargetHashCode = 0;
            _currentSeq = 0;
            _foundParentPriority = minPriority;
            _lastStoryData.mission = null;
            _lastStoryData.seq = 0;
            _skipData.missionId = null;
            _skipData.seq = 0;
            _subKeyGuideItems.Clear();
        }

        /// <summary>
        /// If an open or close is already scheduled, it is cancelled and the panel closes at once.
        /// Otherwise it plays its close preparation and is closed after 2 × checkInterval, 0.6 s by
        /// default.
        /// </summary>
        public void Close() {
            // Clearing the hash code lets the next ShowGuide open even for the same target and
            // step, and resetting the parent priority makes every item eligible again.
            _currentTargetHashCode = 0;
            _foundParentPriority = minPriority;

            // Close checks _uiManager because it can run before Start has cached it.
            if(_uiManager != null) {
                if(_callLaterHandle != 0) {
                    _coroutineProvider.CancelCallLater(_callLaterHandle);
                    _callLaterHandle = 0;
                    _uiManager.Close("GuideMediator", false);
                } else {
                    _currentSeq = 0;

                    GuideMediator mediator = _uiManager.GetMediator("GuideMediator") as GuideMediator;

                    if(mediator != null) {
                        mediator.ClosePrepare();
                    }

                    System.Action callback = () => {
                        _uiManager.Close("GuideMediator");
                    };

                    _callLaterHandle = _coroutineProvider.CallLater(callback, checkInterval * 2);
                }
            }

            // Clearing currentGuideInfo stops OnUpdate from calling Close again on every tick
            // without a match.
            currentGuideInfo = null;
            currentTarget = null;
            _currentKey = null;
        }

        protected override void Start() {
            base.Start();

            _luaManager = SingletonMono<LuaManager>.Instance;
            _uiManager = Singleton<UIManager>.Instance;
            _coroutineProvider = SingletonMono<CoroutineProvider>.Instance;
        }

        public void StartGuide() {
            // Stopping first keeps repeated calls from stacking repeating invokes, and it restarts
            // the maxCheckTimes count.
            StopUpdate();
            StartUpdate();
        }

        private void StartUpdate() {
            // Unity looks the method up by name, so OnUpdate must keep that name.
            InvokeRepeating("OnUpdate", 0, checkInterval);
        }

        private void StopUpdate() {
            CancelInvoke("OnUpdate");
            _checkTimes = 0;
        }

        private void OnUpdate() {
            if(maxCheckTimes > 0) {
                if(_checkTimes++ >= maxCheckTimes) {
                    StopUpdate();
                    return;
                }
            }

            // Reset on each tick; CheckGuide or the sub-key branch fills it with the step to show.
            _tempGuideInfo = null;

            // While disabled, the guide is hidden and no matching runs.
            if(_disableCounter > 0) {
                SetVisible(false);
                return;
            }

            List<IData> missionList = GetMissionList();

            if(missionList == null) {
                return;
            }

            _found = false;

            bool subKeyFound = false;
            int guideItemCount = _guideItems.Count;

            if(guideItemCount > 0) {
                for(int i = 0, count = missionList.Count;i < count;i++) {
                    _subKeyGuideItems.Clear();

                    Data missionProcessData = missionList[i] as Data;

                    if(missionProcessData == null) {
                        continue;
                    }

                    bool isCompleted = missionProcessData.GetBool("isCompleted");

                    if(isCompleted) {
                        continue;
                    }

                    string missionId = missionProcessData.GetString("missionId");

                    // The mission's guide rows are looked up again only when the mission changes;
                    // otherwise the cached sheet is kept.
                    if(_guideMissionSheet == null || missionId != _currentMission) {
                        if(guideSheet != null) {
                            _currentMission = missionId;
                            _guideMissionSheet = guideSheet.Get(missionId) as Data;
                        }
                    }

                    if(_guideMissionSheet == null) {
                        continue;
                    }

                    // Highest priority first; the first item with a step that passes its checks
                    // wins.
                    for(int j = guideItemCount - 1; j >= 0;j--) {
                        UIGuideItem guideItem = _guideItems[j];

                        // Items below the priority of a previously found sub-key guide are
                        // skipped.
                        if(_foundParentPriority > guideItem.priority) {
                            continue;
                        }

                        CheckGuide(guideItem);

                        if(_found) {
                            break;
                        }

                        int subKeyCount = guideItem.bindSubKeys == null ? 0 : 
                            guideItem.bindSubKeys.Count;

                        // Items checked without a match that have bound sub-keys become sub-key
                        // candidates, collected in descending priority order.
                        if(subKeyCount > 0 && !_subKeyGuideItems.Contains(guideItem)) {
                            _subKeyGuideItems.Add(guideItem);
                        }
                    }

                    bool needCheckSubKey = true;

                    // A miss clears the sub-key priority floor and counts toward findRetry, while
                    // a hit resets the miss count. With findRetry 3, the first two misses skip the
                    // sub-key pass and the third runs it.
                    if(!_found) {
                        _foundParentPriority = minPriority;

                        if(++_findCount < findRetry) {
                            needCheckSubKey = false;
                        }
                    } else {
                        _findCount = 0;
                    }

                    if(needCheckSubKey) {
                        for(int j = 0, jLen = _subKeyGuideItems.Count;j < jLen;j++) {
                            UIGuideItem guideItem = _subKeyGuideItems[j];

                            // Only candidates above the recorded sub-key priority are considered.
                            if(guideItem.priority <= _foundParentPriority) {
                                continue;
                            }

                            for(int k = 0, kLen = guideItem.bindSubKeys.Count;k < kLen;k++) {
                                // Only the first row of a sub-key's list is used, and it counts
                                // only when its guide_return flag is set.
                                List<IData> guideInfoList = GetGuideInfoList(guideItem.bindSubKeys[k]);

                                if(guideInfoList != null) {
                                    Data guideInfo = guideInfoList[0] as Data;

                                    if(guideInfo == null || !guideInfo.GetBool("guide_return")) {
                                        continue;
                                    }

                                    // The sub-key guide shows only that row's mask, with seq -1,
                                    // on the candidate item itself.
                                    Data param = new Data();
                                    param.Set("mask", guideInfo.Get("mask"));
                                    param.Set("seq", -1);

                                    currentTarget = guideItem.gameObject;
                                    _tempGuideInfo = param;

                                    _currentKey = GetGuideItemKey(guideItem);
                                    // Recording the priority makes later ticks skip lower items
                                    // until a miss resets it.
                                    _foundParentPriority = guideItem.priority;

                                    _found = true;
                                    subKeyFound = true;
                                    break;
                                }
                            }

                            if(_found) {
                                break;
                            }
                        }
                    }

                    if(_found) {
                        break;
                    }
                }
            }

            // Switching between a main guide and a sub-key guide closes the current panel before
            // the new one is scheduled.
            if(subKeyFound != _lastFoundSubFlag) {
                _lastFoundSubFlag = subKeyFound;
                Close();
            }

            if(_found) {
                // Sub-key guides open after 1.5 s and main guides after 0.5 s; ShowGuide ignores a
                // null target and a repeat of the target and step already shown.
                ShowGuide(currentTarget, _currentKey, _tempGuideInfo, subKeyFound ? 1.5f : 0.5f);
            } else if(currentGuideInfo != null) {
                Close();
            }
        }

        private List<IData> GetGuideInfoList(string key) {
            if(_guideMissionSheet == null) {
                return null;
            }

            // Keys are matched in lowercase, the same form GetGuideItemKey produces.
            key = key.ToLower();

            List<IData> guideInfoList = _guideMissionSheet.Get(key) as List<IData>;

            if(guideInfoList == null) {
                return null;
            }

            int guideInfoCount = guideInfoList.Count;

            // Empty lists also return null, so callers can read index 0 without checking the
            // count.
            return guideInfoCount < 1 ? null : guideInfoList;
        }

        private void CheckGuide(UIGuideItem guideItem) {
            string key = GetGuideItemKey(guideItem);

            List<IData> guideInfoList = GetGuideInfoList(key);

            if(guideInfoList == null) {
                return;
            }

            int guideInfoCount = guideInfoList.Count;
            string checkKey = null;

            // Rows are tried in list order, and the first one that passes CheckGuideInfo is taken,
            // whatever its seq.
            for(int i = 0; i < guideInfoCount; i++) {
                Data guideInfo = guideInfoList[i] as Data;

                if(guideInfo == null) {
                    continue;
                }

                int seq = guideInfo.GetInt("seq");

                if(CheckGuideInfo(guideInfo, seq)) {
                    _tempGuideInfo = guideInfo;
                    checkKey = key;
                    break;
                }
            }

            if(!string.IsNullOrEmpty(checkKey) && _tempGuideInfo != null) {
                _found = true;

                string dataFilter = _tempGuideInfo.GetString("data_filter");

                // With a data filter the key becomes "key@filter", so the same item pointing at
                // different rows counts as a different guide.
                if(!string.IsNullOrEmpty(dataFilter)) {
                    checkKey = string.Format("{0}@{1}", checkKey, dataFilter);
                }

                // The target is resolved again only when the key changes or nothing is shown;
                // otherwise the current target is kept. If the scroll-view search finds nothing,
                // currentTarget becomes null while _found stays true, so ShowGuide does nothing on
                // this tick.
                if(!checkKey.Equals(_currentKey) || _currentTargetHashCode == 0) {
                    currentTarget = string.IsNullOrEmpty(dataFilter) ? guideItem.gameObject : 
                        FindScrollViewItemObject(guideItem.gameObject, dataFilter);

                    if(currentTarget != null) {
                        _currentKey = checkKey;
                    }
                }
            }
        }

        private bool CheckGuideInfo(Data guideInfo, int seq) {
            // The limit set by SkipGuide applies only to the current mission.
            if(_skipData.missionId == _currentMission && _skipData.seq <= seq) {
                //skip unstarted guide
                return false;
            }

            string check_lua_code = guideInfo.GetString("check_lua_code");

            // The Lua snippet receives the row's mission_id and must return true for the step to
            // be shown.
            if(!string.IsNullOrEmpty(check_lua_code)) {
                bool result = _luaManager.RunCode<bool>(check_lua_code, guideInfo.GetString("mission_id"));

                if(!result) {
                    return false;
                }
            }

            return true;
        }

        private static GameObject FindScrollViewItemObject(GameObject go, string dataFilter) {
            ScrollViewReused scrollView = go.GetComponent<ScrollViewReused>();

            if(scrollView == null) {
                return null;
            }

            // The filter has the form "field=value&field=value|childName", and the part after '|'
            // is optional.
            string[] filterParts = dataFilter.Split('|');
            string itemName = filterParts.Length > 1 ? filterParts[1] : string.Empty;
            DataProvider provider = scrollView.dataProvider;

            if(provider != null) {
                string[] conditions = filterParts[0].Split('&');

                // Returns for the first data row that matches all conditions and has a live item,
                // plus the named child when one is given. Example: "type=2|Btn" picks the first
                // row whose type is "2" and returns its child "Btn". Rows without a live item are
                // passed over.
                for(int i = 0, count = provider.Count; i < count; i++) {
                    Data dataItem = provider.Get(i);
                    bool found = true;

                    for(int j = 0, len = conditions.Length; j < len; j++) {
                        string[] pair = conditions[j].Split('=');

                        for(int k = 0, len2 = pair.Length; k < len2; k++) {
                            // Values are compared as strings read from the data row.
                            if(dataItem.GetString(pair[0]) != pair[1]) {
                                found = false;
                                break;
                            }
                        }
                    }

                    if(found) {
                        ScrollViewReused.ScrollViewItem svItem = scrollView.GetItemByDataIndex(i);

                        if(svItem != null) {
                            // Replaces any earlier OnInitData listener with one that scrolls to
                            // the matched item when the view reloads its data.
                            scrollView.RemoveListener("OnInitData");
                            scrollView.AddListener("OnInitData", (IEvent a) => {
                                scrollView.ScrollTo(svItem.Index);
                            });

                            if(string.IsNullOrEmpty(itemName)) {
                                return svItem.gameObject;
                            } else {
                                Transform transform = svItem.transform.Find(itemName);

                                if(transform != null) {
                                    return transform.gameObject;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true once per new mission, or per higher step, since the last true result.
        /// Example: with a mission at step 2 the first call returns true and a second returns
        /// false; at step 3 it returns true again. The story id only needs to be positive.
        /// </summary>
        public bool ReadStory(int storyId) {
            if(storyId <= 0) {
                return false;
            }

            if(_lastStoryData.mission != _currentMission
                || _lastStoryData.seq < _currentSeq) {
                _lastStoryData.mission = _currentMission;
                _lastStoryData.seq = _currentSeq;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Without guide info the step is -1, and OpenGuidePanel moves the panel under the target's
        /// parent instead of setting its layer.
        /// </summary>
        public void ShowGuide(GameObject target, string key) {
            ShowGuide(target, key, null);
        }

        public void ShowGuide(GameObject target, string key, Data guideInfo, float delay = 0.5f) {
            if(target == null) {
                return;
            }

            int targetHashCode = target.GetHashCode();
            int seq = guideInfo == null ? -1 : guideInfo.GetInt("seq");

            // Does nothing if the same object and step are already shown; the step is compared as
            // it is stored below, seq 0 as -1.
            if(targetHashCode.Equals(_currentTargetHashCode) && _currentSeq == (seq == 0 ? -1 : seq)) {
                return;
            }

            Data param;
            int storedSeq = -1;

            if(guideInfo != null) {
                // The row is cloned so that setting "target" below does not alter the sheet data.
                param = (Data)guideInfo.Clone();

                if(seq != 0) {
                    storedSeq = seq;
                }
            } else {
                param = new Data();
            }

            param.Set("target", target);

            // currentGuideInfo keeps its previous value when no guide info is given.
            if(guideInfo != null) {
                currentGuideInfo = guideInfo;
            }

            currentTarget = target;
            _currentTargetHashCode = targetHashCode;
            _currentKey = key;
            _currentSeq = storedSeq;

            // A pending open or close is cancelled so only the latest request runs; when the
            // coroutine provider is inactive, the panel opens at once without a delay.
            if(_coroutineProvider.isActiveAndEnabled) {
                if(_callLaterHandle != 0) {
                    _coroutineProvider.CancelCallLater(_callLaterHandle);
                }

                System.Action callback = () => {
                    OpenGuidePanel(target, guideInfo, param);
                };

                _callLaterHandle = _coroutineProvider.CallLater(callback, delay);
            } else {
                OpenGuidePanel(target, guideInfo, param);
            }
        }

        private void OpenGuidePanel(GameObject target, IData guideInfo, IData param) {
            // Runs as the open callback, once GuideMediator has been opened.
            System.Action callback = () => {
                GuideMediator mediator = _uiManager.GetMediator("GuideMediator") as GuideMediator;

                if(mediator != null) {
                    if(guideInfo == null) {
                        mediator.ViewObject.transform.SetParent(target.transform.parent);
                    } else {
                        mediator.SetLayer(GuideMediator.Layer);
                    }
                }

                // Listeners of OnShowGuide receive the cloned row plus "target".
                App.Instance.SendNotification("OnShowGuide", param);
                // Clearing the handle marks that nothing is scheduled, so the next Close takes the
                // delayed path.
                _callLaterHandle = 0;

                // Reapplies a hide that was requested while the panel was opening.
                if(mediator != null && !_visible) {
                    mediator.SetVisible(false);
                }
            };

            _uiManager.Open<GuideMediator>(false, null, callback);
        }

        /// <summary>
        /// Builds the lookup key from the trimmed, lowercased key, followed directly by the
        /// lowercased object name when appendObjectNameToKey is set. Example: key "Shop" on object
        /// "BuyBtn" gives "shopbuybtn".
        /// </summary>
        private static string GetGuideItemKey(UIGuideItem guideItem) {
            StringBuilder stringBuilder = Singleton<StringBuilderPool>.Instance.Create();

            stringBuilder.Append(guideItem.key.Trim().ToLower());

            if(guideItem.appendObjectNameToKey) {
                stringBuilder.Append(guideItem.name.Trim().ToLower());
            }

            string key = stringBuilder.ToString();

            // The pooled builder is returned after the string has been taken from it.
            Singleton<StringBuilderPool>.Instance.Store(stringBuilder);

            return key;
        }

        public void SetGuideItemComponent(GameObject go, string key, bool appendObjectNameToKey = false, List<string> binSubKeys = null, int priority = 0) {
            // An existing UIGuideItem is reused so the object holds only one, and all of its
            // settings are overwritten; the sub-key list is stored as passed.
            UIGuideItem guideItem = go.GetComponent<UIGuideItem>();

            if(guideItem == null) {
                guideItem = go.AddComponent<UIGuideItem>();
            }

            guideItem.key = key;
            guideItem.appendObjectNameToKey = appendObjectNameToKey;
            guideItem.bindSubKeys = binSubKeys;
            guideItem.priority = priority;
        }

        /// <summary>
        /// Both structs are held as fields of this class, so their members are changed in place.
        /// </summary>
        private struct SkipData {
            public string missionId;
            public int seq;
        }

        private struct StoryData {
            public string mission;
            public int seq;
        }
    }
}

/*
 * Drives a tutorial overlay that highlights one UI element with a pulsing "Spot" rectangle, an
 * optional tap-blocking mask and a hint text beside it. An OnShowGuide notification stores its
 * Data in currentData, optionally waits, optionally plays a story panel first, and then
 * ShowGuidePanel places the spot over the target and starts a resize tween. From then on
 * SpotScaleUp and SpotScaleDown call each other on completion, so the spot keeps pulsing while
 * FollowSpotPosition keeps it on the target. The guide ends by a skip timer, a mask click, a
 * missing target or an inactive target, and ClosePrepare and SetVisible let outside code hide and
 * reshow the overlay.
 */
using DG.Tweening;
using UnityEngine;
using TordeZo;
using UnityEngine.UI;
using System.Collections.Generic;

namespace VelbeRex.CYTERIA.UI
{
    public class GuideMediator : ViewMediator
    {
        #region Getter/Setter
        /// <summary>
        /// The RectTransform of the element currently highlighted; the spot takes its size and
        /// position from this.
        /// </summary>
        public RectTransform targetRt { get; private set; }
        #endregion

        #region Constants
        public const string Name = "GuideMediator";
        public const string ViewComponentAsset = "UI/Guide/GuidePanel";
        public const int Layer = 2;
        /// <summary>
        /// Collapsed spot size of 1 by 1; a spot wider than this is treated as already expanded
        /// when the pulse is restarted.
        /// </summary>
        public static Vector2 spotStartSize = new Vector2(1, 1);
        #endregion

        #region Variables
        /// <summary>
        /// These three managers are static, so they are fetched once in Start and shared by all
        /// instances until OnDestroy clears them.
        /// </summary>
        private static UIManager _uiManager;
        private static LuaManager _luaManager;
        private static CoroutineProvider _coroutineProvider;
        private RectTransform _spotRectTransform;
        private CanvasGroup _cgMask;
        private ButtonEx _btnMask;
        private ButtonEx _btnTopMask;
        private ButtonEx _btnLeftMask;
        private ButtonEx _btnBottomMask;
        private ButtonEx _btnRightMask;
        private GameObject _goTextLeft;
        private GameObject _goTextRight;
        private Text _textLeft;
        private Text _textRight;
        public Data currentData;
        /// <summary>
        /// Handles returned by CallLater, kept so ShowGuidePanel can cancel a pending delayed show
        /// or automatic skip.
        /// </summary>
        private int _callLaterShowHandle = 0;
        private int _callLaterSkipHandle = 0;
        /// <summary>
        /// Counts update callbacks from the spot tweens; see FollowSpotPosition for how often it
        /// lets a position sync through.
        /// </summary>
        private int _followFlag = 0;
        private Vector3 _spotPosition = new Vector3();           // 记录spot位置
        /// <summary>
        /// True when the target has changed since the last guide step, which makes ShowGuidePanel
        /// shrink the spot back to the start size before tweening.
        /// </summary>
        private bool _doSizeDelta = false;                       //重置大小的标记
        /// <summary>
        /// Set by ClosePrepare and cleared by ShowGuide; while set, SetVisible(true) does nothing.
        /// </summary>
        private bool _isClosing = false;
        /// <summary>
        /// With a 100 by 40 target at scale 1, the pulse runs between 100 by 40 and 112 by 52.
        /// </summary>
        private static int _spotScaleUpDelta = 12;               // spotRt扩大的量
        private static float _spotTweenDuration = 0.5F;          // spotRt动画时间
        /// <summary>
        /// Keeps the child lookup and click wiring to one run per view; OnDestroy resets it so the
        /// next Start binds again.
        /// </summary>
        private bool _inited = false;
        private static List<string> _listNotifications = new List<string>
        {
            NotiConst.OnShowGuide,
        };
        #endregion

        #region Running

        /// <summary>
        /// 构造函数
        /// </summary>
        public GuideMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }

        /// <summary>
        /// 监听的通知
        /// </summary>
        /// <returns></returns>
        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        /// <summary>
        /// 当view脚本挂载并初始化后
        /// </summary>
        public override void Start()
        {
            // The null checks let Start fetch the shared managers again after OnDestroy has
            // cleared them.
            base.Start();
            if (_uiManager == null) _uiManager = Singleton<UIManager>.Instance;
            if (_luaManager == null) _luaManager = SingletonMono<LuaManager>.Instance;
            if (_coroutineProvider == null) _coroutineProvider = SingletonMono<CoroutineProvider>.Instance;
            var panel = ViewObject.transform.Find("Panel");
            if (!_inited)
            {
                _inited = true;
                _spotRectTransform = panel.Find("Spot").transform as RectTransform;
                if (_spotRectTransform != null)
                {
                    _cgMask = _spotRectTransform.Find("Mask").GetComponent<CanvasGroup>();
                    _btnMask = _cgMask.GetComponent<ButtonEx>();
                    _btnTopMask = _cgMask.transform.Find("TopMask").GetComponent<ButtonEx>();
                    _btnLeftMask = _cgMask.transform.Find("LeftMask").GetComponent<ButtonEx>();
                    _btnRightMask = _cgMask.transform.Find("RightMask").GetComponent<ButtonEx>();
                    _btnBottomMask = _cgMask.transform.Find("BottomMask").GetComponent<ButtonEx>();
                    _goTextLeft = _spotRectTransform.Find("TextLeft").gameObject;
                    _goTextRight = _spotRectTransform.Find("TextRight").gameObject;
                    _textLeft = _goTextLeft.transform.Find("Message/Text").GetComponent<Text>();
                    _textRight = _goTextRight.transform.Find("Message/Text").GetComponent<Text>();
                    // The spot starts hidden and only appears once a guide step gives it a target.
                    _spotRectTransform.gameObject.SetActive(false);
                    // Clicks on the four edge masks flash the mask and restart the pulse; the
                    // centre mask button is wired separately per step in ShowGuidePanel.
                    EventUtils.AddClick(_btnTopMask, AttentionMask);
                    EventUtils.AddClick(_btnLeftMask, AttentionMask);
                    EventUtils.AddClick(_btnRightMask, AttentionMask);
                    EventUtils.AddClick(_btnBottomMask, AttentionMask);
                }
            }
        }

        /// <summary>
        /// 接收通知
        /// </summary>
        /// <param name="notification"></param>
        public override void HandleNotification(INotification notification)
        {
            if (!isStarted || state != ViewState.Show) return;
            switch (notification.name)
            {
                case NotiConst.OnShowGuide:
                    //panel没了，弹窗会跟着没，直接弹窗不受影响
                    _uiManager.CloseChilds(MediatorName);
                    var data = notification.body as Data;
                    if(data!=null)
                    {
                        var target = data.Get<GameObject>("target");
                        /* 引导高亮时，对“Spot”做了resize操作。这里resize操作有2种，一种是当target变化时，通过动态计算来resize；
                        另一种是按照设定好的来resize。
                        第一种执行DOTween延时特效，若由于其它逻辑不是最先执行，导致第二种执行好的又变回来； 
                        故增加判断：当引导高亮的target相同时，重置大小执行不受影响；若target改变，则走动态计算逻辑。
                        */
                        _doSizeDelta = targetRt == null || target != targetRt.gameObject;
                        ShowGuide(data);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// setactive，避免使用的时候脚本报空。
        /// </summary>
        /// <param name="v"></param>
        public void SetVisible(bool v)
        {
            // 当退出引导且没有走到ClosePrepare状态(此发生在详情页隐藏)时，SetVisible(true)执行，然后只走到ShowGuide(执行step区新手引导)，该状态停住。
            if (v && _isClosing) return;
            // If called before Start has bound the spot, there is nothing to show or hide.
            if (viewObject == null || _spotRectTransform == null) return;
            if (viewObject.activeInHierarchy == v) return;
            viewObject.SetActive(v);
            if (v)
            {
                _spotRectTransform.DOKill();
                // The pulse is restarted from the collapsed size in the direction that matches its
                // previous state: a spot larger than 1 wide restarts by growing, otherwise by
                // shrinking to the target size.
                var reExecute = _spotRectTransform.sizeDelta.x > spotStartSize.x;
                _spotRectTransform.sizeDelta = spotStartSize;
                if (reExecute)
                {
                    SpotScaleUp();
                }
                else
                {
                    SpotScaleDown();
                }
            }
        }
        #endregion

        #region ShowGuide

        /// <summary>
        /// 展示provider传入的引导
        /// </summary>
        private void ShowGuide(Data data)
        {
            if (data == null) return;
            _isClosing = false;
            var target = data.Get<GameObject>("target");
            // With no target the spot is hidden at once; ShowGuidePanel later closes the guide
            // unless a sub-panel is to be opened.
            if (target == null) _spotRectTransform.gameObject.SetActive(false);
            currentData = data;
            // A positive guide_delay defers the step through CallLater, and the handle lets a
            // later step cancel it; zero or missing runs it now.
            var guideDelay = data.GetInt("guide_delay");
            if (guideDelay > 0)
            {
                _callLaterShowHandle = _coroutineProvider.CallLater(ExecuteShowGuide, guideDelay);
            }
            else
            {
                ExecuteShowGuide();
            }
        }

        private void ExecuteShowGuide()
        {
            // Reads the stored data rather than taking a parameter, because CallLater invokes this
            // method with no arguments.
            var data = currentData;
            var storyId = data.GetInt("story_dialogue_id"); //若有story则先播放story后再引导
            // 这里要先判断story有没有读取完导表，不然由于_OpenPanel是异步加载，会报错
            if (SingletonMono<UIGuideManager>.Instance.ReadStory(storyId))
            {
                // The guide panel is shown only after the story: the callback registers for the
                // story view's state changes, and OnStoryStateChange continues once that view
                // leaves the Show state.
                _luaManager.OpenPanel("UI/Story/StoryPanel", false, () =>
                {
                    var newData = new Data();
                    newData.Set("storyId", storyId);
                    // The story is sent with skipping disabled.
                    newData.Set("canSkip", false);
                    var mediator = _uiManager.GetMediator("LuaMediator", "UI/Story/StoryPanel") as ViewMediator;
                    if (mediator != null)
                    {
                        mediator.AddListener("OnStateChangeStart", OnStoryStateChange);
                        SendNotification(NotiConst.OnShowStory, newData);
                    }
                });
            }
            else
            {
                ShowGuidePanel();
            }
        }

        private void OnStoryStateChange(IEvent evt)
        {
            var state = (ViewState)evt.Params;
            if (state != ViewState.Show)
            {
                ShowGuidePanel();
            }
        }

        /// <summary>
        /// 展示guide面板
        /// </summary>
        private void ShowGuidePanel(IEvent evt = null)
        {
            var data = currentData;
            if (data == null) return;
            var missionId = data.GetInt("complete_mission_id");
            // Reports a finished mission for steps that carry complete_mission_id, before any of
            // the checks below can return.
            if (missionId > 0)
            {
                //缺少mission_id字段的引导需要发这个通知
                SendNotification(NotiConst.OnCompleteMission, missionId);
            }
            var mask = data.GetInt("mask");
            // Only mask values 0 (no mask) and 1 (blocking mask) are handled; anything larger ends
            // the step here.
            if (mask > 1) return;   //新手引导的步骤只有非遮罩和强制秒点遮罩的，没有遮罩但可以点击的
            var target = data.Get<GameObject>("target");
            // Pending delayed shows and skips from an earlier step are cancelled so they cannot
            // fire on this one.
            _coroutineProvider.CancelCallLater(_callLaterShowHandle);
            _coroutineProvider.CancelCallLater(_callLaterSkipHandle);
            // 在需要点击遮罩时要找到target
            if (target != null && ViewObject != null)
            {
                bool show = mask > 0;
                var skipDelay = data.GetInt("skip_delay");
                //延迟才给
                EventUtils.RemoveClick(_btnMask);
                if (skipDelay > 0)
                {
                    EventUtils.AddClick(_btnMask, Close);
                    _callLaterSkipHandle = _coroutineProvider.CallLater(Close, skipDelay);
                }
                var transform = ViewObject.transform;
                transform.localScale = Vector3.one;//缩放归位防止缩放值被缩放改变
                // Moving the view to the last sibling draws it above the other children of its
                // parent.
                transform.SetAsLastSibling(); // viewObject置为children的最后一个结点，即最靠前显示
                targetRt = target.transform as RectTransform;
                if (targetRt == null)
                {
                    // A target without a RectTransform ends the step here, before the sub-panel
                    // and close checks below.
                    return; // target没找着直接退出
                }
                // The edge masks take clicks only when the mask is shown; the mask starts
                // transparent and is made visible by DoAttentionMask.
                _btnTopMask.enabled = show;
                _btnLeftMask.enabled = show;
                _btnRightMask.enabled = show;
                _btnBottomMask.enabled = show;
                _cgMask.gameObject.SetActive(show);
                if (show)
                {
                    _cgMask.alpha = 0;
                }
                _spotRectTransform.DOKill();
                // The spot is collapsed only for a new target; for the same target its current
                // size is kept so a running resize is not undone.
                if (_doSizeDelta)
                {
                    _spotRectTransform.sizeDelta = spotStartSize;
                }
                SetSpotPosition();
                var text = data.GetString("guide_text");
                if (string.IsNullOrEmpty(text))
                {
                    _goTextLeft.SetActive(false);
                    _goTextRight.SetActive(false);
                }
                else
                {
                    // The hint goes on the side toward the screen centre: with a 1920 pixel wide
                    // screen and the spot at x 1200, 1200 >= 960 selects the left text.
                    var left = _spotPosition.x >= Screen.width / 2f;
                    _goTextLeft.SetActive(left);
                    _goTextRight.SetActive(!left);
                    var guideTxt = left ? _textLeft : _textRight;
                    guideTxt.text = LanguageManager.Instance.DealArabic(text,guideTxt);
                }
                // Target size in its parent's units: a 200 by 100 rect at local scale 0.5 gives
                // 100 by 50.
                var endSize = new Vector2(targetRt.rect.width * targetRt.localScale.x, targetRt.rect.height * targetRt.localScale.y);
                // The spot is hidden during this tween; FollowSpotPosition calls SetSpotPosition,
                // which turns it back on while the target is active, and on completion the pulse
                // loop starts.
                _spotRectTransform.gameObject.SetActive(false);
                _spotRectTransform.DOSizeDelta(endSize, _spotTweenDuration).OnUpdate(FollowSpotPosition).OnComplete(SpotScaleUp);
            }
            var openSubPanel = data.GetString("open_sub_panel");
            if (!string.IsNullOrEmpty(openSubPanel))
            {
                // A named sub-panel is opened under this mediator; otherwise a step without a
                // target closes the guide.
                _luaManager.OpenSubPanel(string.Format("UI/Guide/SubPanel/{0}", openSubPanel), MediatorName, null);
            }
            else if (target == null)
            {
                Close();
            }
        }

        /// <summary>
        /// 遮罩高亮
        /// </summary>
        private void AttentionMask()
        {
            // Single flash: with times 1, fade in takes 0.1 s, then a 0.3 s delay and a 0.1 s fade
            // out, 0.5 s in all, matching one spot tween.
            DoAttentionMask(1);
            // 点击遮罩恢复spot大小
            _spotRectTransform.DOKill();
            // Same restart rule as SetVisible: an expanded spot restarts by growing, a collapsed
            // one by shrinking.
            var reExecute = _spotRectTransform.sizeDelta.x > spotStartSize.x;
            _spotRectTransform.sizeDelta = spotStartSize;
            if (reExecute)
            {
                SpotScaleUp();
            }
            else
            {
                SpotScaleDown(); 
            }
        }
        private void DoAttentionMask(int times)
        {
            if (times < 1) return;
            // A flash only starts when the mask is mostly transparent, so clicks during a flash do
            // not queue more.
            if (_cgMask.alpha < 0.5)
            {
                _cgMask.DOKill();
                _cgMask.DOFade(1, 0.1f).OnComplete(() =>
                {
                    var fadeOut = _cgMask.DOFade(0, 0.1f);
                    if (times == 1)
                    {
                        fadeOut.SetDelay(_spotTweenDuration - 0.2f).OnComplete(() => { });
                    }
                    else
                    {
                        fadeOut.OnComplete(() =>
                        {
                            // With times above 1 each fade out starts the next flash with one
                            // fewer count, and the recursion stops when the count drops below 1.
                            DoAttentionMask(times -= 1);
                        });
                    }
                });
            }
        }

        /// <summary>
        ///设置“Spot”的位置大小
        /// </summary>
        private void SetSpotPosition()
        {
            if (targetRt == null) return;
            var targetActive = targetRt.gameObject.activeInHierarchy;//entity在show之后才设置active的
            // The spot follows the target's active state, so it stays hidden until the target is
            // active in the hierarchy.
            if (!_spotRectTransform.gameObject.activeInHierarchy.Equals(targetActive))
            {
                _spotRectTransform.gameObject.SetActive(targetActive);
            }
            if (!_spotRectTransform.transform.position.Equals(targetRt.position))
            {
                GameUtils.SetPositionTo(_spotRectTransform, targetRt);
                // The stored position is what ShowGuidePanel uses to choose the hint side.
                _spotPosition = _spotRectTransform.position;
            }
        }

        /// <summary>
        /// 放大“Spot”
        /// </summary>
        private void SpotScaleUp()
        {
            // A missing or inactive target ends the whole guide instead of pulsing over nothing.
            if (targetRt == null || !targetRt.gameObject.activeInHierarchy)
            {
                CloseGuide();
                return;
            }
            if (!_spotRectTransform.gameObject.activeInHierarchy)
            {
                _spotRectTransform.gameObject.SetActive(true);
            }
            var endSize = new Vector2(targetRt.rect.width * targetRt.localScale.x + _spotScaleUpDelta, targetRt.rect.height * targetRt.localScale.y + _spotScaleUpDelta);
            _spotRectTransform.DOKill();
            // On completion this calls SpotScaleDown, which in turn calls this method, giving an
            // endless pulse that only DOKill or CloseGuide stops.
            _spotRectTransform.DOSizeDelta(endSize, _spotTweenDuration).SetEase(Ease.InOutQuad).OnUpdate(FollowSpotPosition).OnComplete(SpotScaleDown); ;
        }

        /// <summary>
        ///缩小“Spot”
        /// </summary>
        private void SpotScaleDown()
        {
            _spotRectTransform.DOKill();
            if (targetRt == null || !targetRt.gameObject.activeInHierarchy)
            {
                CloseGuide();
                return;
            }
            if (!_spotRectTransform.gameObject.activeInHierarchy)
            {
                _spotRectTransform.gameObject.SetActive(true);
            }
            // Shrinks back to the exact target size, half of the pulse cycle.
            var endSize = new Vector2(targetRt.rect.width * targetRt.localScale.x, targetRt.rect.height * targetRt.localScale.y);
            _spotRectTransform.DOKill();
            _spotRectTransform.DOSizeDelta(endSize, _spotTweenDuration).SetEase(Ease.InOutQuad).OnUpdate(FollowSpotPosition).OnComplete(SpotScaleUp);
        }

        /// <summary>
        /// “Spot”跟随目标位置
        /// </summary>
        private void FollowSpotPosition()
        {
            // The flag is 0 only on the first callback: it is then raised to 1, and each later
            // call resets it, syncs and raises it again, so every update after the first one moves
            // the spot.
            if (_followFlag >= 1)//由于Spot的Center锚点值为xy上的中心坐标，可在当Pivot位置不同时调整Spot位置；
            {
                _followFlag = 0;
                SetSpotPosition();
            }
            _followFlag++;
        }

        /// <summary>
        /// 关闭当前引导
        /// </summary>
        private void Close()
        {
            var data = currentData;
            var skipDelay = data.GetInt("skip_delay");
            var seq = data.GetInt("seq");
            // A skip is reported to the guide manager only for steps that have both a skip delay
            // and a positive seq.
            if (skipDelay > 0 && seq > 0)
            {
                // 防止点“引导气泡”引导气泡和关闭，虽然这种强制引导气泡的逻辑，一般是没有这个页面的。。。
                SingletonMono<UIGuideManager>.Instance.SkipGuide(data.GetString("mission_id"), seq);
            }
            _spotRectTransform.DOKill();
            // Closes only this mediator, whereas CloseGuide ends the guide through UIGuideManager.
            _uiManager.Close(MediatorName);
        }
        /// <summary>
        /// 关闭当前引导，强制结束
        /// </summary>
        private void CloseGuide()
        {
            _spotRectTransform.DOKill();
            SingletonMono<UIGuideManager>.Instance.Close();
        }

        /// <summary>
        /// 关闭引导前置操作（隐藏spot）
        /// </summary>
        public void ClosePrepare()
        {
            // The flag is set before the null check, so a later SetVisible(true) is blocked even
            // if the spot was never bound.
            _isClosing = true;
            if (_spotRectTransform == null) return;
            if (_spotRectTransform.gameObject != null)
            {
                _spotRectTransform.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 当要删除mediator时
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            // The shared static managers are cleared too; the next Start fetches them again.
            _uiManager = null;
            _luaManager = null;
            _coroutineProvider = null;
            _spotRectTransform = null;
            _cgMask = null;
            _btnMask = null;
            _btnTopMask = null;
            _btnBottomMask = null;
            _btnLeftMask = null;
            _btnRightMask = null;
            _goTextLeft = null;
            _goTextRight = null;
            _textLeft = null;
            _textRight = null;
            targetRt = null;
            currentData = null;
            _inited = false;
        }
        #endregion
    }
}

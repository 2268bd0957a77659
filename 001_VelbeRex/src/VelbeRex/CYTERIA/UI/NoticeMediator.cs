/*
 * Shows a scrolling notice ticker. The static Show adds a message to a short shared queue and,
 * unless the user closed the notice less than closeCd ago by server time, opens the panel after
 * showDelay; repeated calls restart that wait. Opening sends "SetNoticeData", whose handler joins
 * the queued messages newest first and scrolls them across the container at scrollSpeed. A notice
 * that arrives meanwhile is played once the current scroll ends; otherwise the panel closes.
 */
namespace VelbeRex.CYTERIA.UI
{
    using DG.Tweening;
    using TordeZo;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class NoticeMediator : ViewMediator
    {
        public const string Name = "NoticeMediator";
        public const string ViewComponentAsset = "UI/Popup/NoticePanel";
        /// <summary>
        /// Oldest messages are dropped once the queue holds more than this many, so a sixth message
        /// removes the first.
        /// </summary>
        public static int maxMessageCount = 5;
        public static float showDelay = 0.5f;
        public static float scrollSpeed = 120f;
        public static int messageSpacing = 15;
        public const int Layer = 3;
        /// <summary>
        /// Compared directly with the difference of two App.GetServerTime values, in the same unit.
        /// </summary>
        public static int closeCd = 120;
        private static double _closeTime;
        private static List<string> _messageList = new List<string>();
        private static List<string> _listNotifications = new List<string> { "SetNoticeData" };
        /// <summary>
        /// Handle of the pending delayed open, which Show cancels before scheduling another.
        /// </summary>
        private static int _callLaterHandle;
        private Text _txtComponent;
        private RectTransform _txtRectTransform;
        private ButtonEx _btnClose;
        private float _containerWidth;
        private bool _isPlaying;
        private bool _needPlay;

        public NoticeMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
        }

        private static void AddMessage(string message)
        {
            _messageList.Add(message);
            if (_messageList.Count > maxMessageCount)
            {
                _messageList.RemoveAt(0);
            }
        }

        public static void CloseByUser()
        {
            _closeTime = App.GetServerTime();
            Singleton<TordeZo.UIManager>.Instance.Close(Name, true, null, null, false);
        }

        private static void ClearMessage()
        {
            _messageList.Clear();
        }

        private void ClosePanel()
        {
            Singleton<TordeZo.UIManager>.Instance.Close(mediatorName, true, null, null, false);
        }

        private static void DoShow()
        {
            // The notification is sent from the callback passed to Open, so the handler plays
            // whatever the queue holds then.
            Singleton<TordeZo.UIManager>.Instance.Open<NoticeMediator>(false, null, () => App.Instance.SendNotification("SetNoticeData"), null, true);
        }

        private static string GetMessage()
        {
            StringBuilder builder = Singleton<StringBuilderPool>.Instance.Create();
            int count = _messageList.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                if (i < (count - 1))
                {
                    // The separator is messageSpacing spaces, so ["a", "b"] becomes "b", 15
                    // spaces, "a".
                    builder.Append(" ".PadRight(messageSpacing));
                }
                builder.Append(_messageList[i]);
            }
            string message = builder.ToString();
            // The builder goes back to the pool after its string is taken.
            Singleton<StringBuilderPool>.Instance.Store(builder);
            return message;
        }

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Fields are cleared only if Start ran, which is when the close button was found.
            if (_btnClose != null)
            {
                _btnClose.onClick.RemoveAllListeners();
                _txtComponent = null;
                _txtRectTransform = null;
                _btnClose = null;
                _isPlaying = false;
                _needPlay = false;
            }
        }

        private void Play(string message)
        {
            // An empty queue closes the panel.
            if (string.IsNullOrEmpty(message))
            {
                _needPlay = false;
                _isPlaying = false;
                ClosePanel();
            }
            else if (_isPlaying)
            {
                // While a scroll runs, the call only marks that another pass is wanted. The queue
                // keeps growing and is read again when the scroll completes.
                _needPlay = true;
            }
            else
            {
                // The queue is emptied because the message has already been built from it.
                ClearMessage();
                _isPlaying = true;
                _needPlay = false;
                _txtComponent.text = Singleton<LanguageManager>.Instance.DealArabic(message, _txtComponent);
                // The text starts one container width beyond its own width and ends one container
                // width to the left, so it travels exactly distance. For example, text 600 and
                // container 400 start at 1000, end at -400 and take 1400 / 120, about 11.7
                // seconds.
                float distance = _txtComponent.preferredWidth + (_containerWidth * 2f);
                Vector3 localPosition = _txtRectTransform.localPosition;
                _txtRectTransform.localPosition = new Vector3(_txtComponent.preferredWidth + _containerWidth, localPosition.y);
                _txtRectTransform.DOLocalMoveX(-_containerWidth, distance / scrollSpeed, false).SetEase<Tweener>(Ease.Linear).OnComplete(delegate {
                    if (!_needPlay)
                    {
                        _messageList.Clear();
                        ClosePanel();
                    }
                    else
                    {
                        _isPlaying = false;
                        Play(GetMessage());
                    }
                });
            }
        }

        public override void Start()
        {
            base.Start();
            Transform panel = ViewObject.transform.Find("Panel");
            _btnClose = panel.Find("BtnClose").GetComponent<ButtonEx>();
            _btnClose.onClick.RemoveAllListeners();
            _btnClose.onClick.AddListener(new UnityAction(SingletonMono<PopupManager>.Instance.CloseNotice));
            _txtComponent = panel.Find("Message/Text").GetComponent<Text>();
            _txtRectTransform = _txtComponent.transform as RectTransform;
            if (_txtRectTransform != null)
            {
                RectTransform container = _txtRectTransform.parent.transform as RectTransform;
                if (container != null)
                {
                    // For a centred container rect.x is minus half the width, so 800 and -400 give
                    // 400.
                    _containerWidth = container.rect.width + container.rect.x;
                }
            }
        }

        public static void Show(string message)
        {
            double serverTime = App.GetServerTime();
            AddMessage(message);
            if (_callLaterHandle != 0)
            {
                SingletonMono<CoroutineProvider>.Instance.CancelCallLater(_callLaterHandle);
            }
            // Within closeCd of a user close the panel is closed instead of shown, though the
            // message stays queued.
            if ((serverTime - _closeTime) < closeCd)
            {
                Singleton<TordeZo.UIManager>.Instance.Close(Name, true, null, null, false);
            }
            else
            {
                _callLaterHandle = SingletonMono<CoroutineProvider>.Instance.CallLater(new Action(NoticeMediator.DoShow), showDelay);
            }
        }

        public override void HandleNotification(INotification notification)
        {
            if (isStarted && (state == ViewState.Show))
            {
                string name = notification.name;
                if ((name != null) && (name == "SetNoticeData"))
                {
                    this.Play(GetMessage());
                }
            }
        }
    }
}

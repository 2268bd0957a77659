/*
 * Shows a short message popup that closes itself. Each SetToastData notification sets the
 * localized text, replaces any pending timed close with one after closeDelay seconds, and rewires
 * the panel click. Both the timer and the click close through PopupManager.CloseToast.
 */
namespace VelbeRex.CYTERIA.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.EventSystems;
    using TordeZo;
    using System.Collections.Generic;

    public class ToastMediator : ViewMediator
    {
        public const string Name = "ToastMediator";
        public const string ViewComponentAsset = "Built-In/UI/Popup/ToastPanel";
        public const int Layer = 2;
        private Text _txtMessage;
        private ButtonEx _btnPanel;

        private CoroutineProvider _coroutineProvider;
        /// <summary>
        /// Handle of the pending CallLater close; 0 means none has been scheduled yet.
        /// </summary>
        private int _closeHandle;
        public ToastMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        { }

        private static List<string> _listNotifications = new List<string> {
            "SetToastData"
        };

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void Start()
        {
            base.Start();
            // Captured once in Start. If it is null, no timed close is ever scheduled.
            _coroutineProvider = SingletonMono<CoroutineProvider>.Instance;
            var panel = ViewObject.transform.Find("Panel");
            _txtMessage = panel.Find("Message").GetComponent<Text>();
            _btnPanel = panel.GetComponent<ButtonEx>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            _txtMessage = null;
        }

        public override void HandleNotification(INotification notification)
        {
            if (!isStarted || state != ViewState.Show)
                return;
            switch (notification.name)
            {
                case "SetToastData":
                    Data data = (Data)notification.body;
                    string message = data.GetString("message");
                    // A negative delay becomes 0, so the close is scheduled with no delay.
                    float closeDelay = Mathf.Max(0, data.GetFloat("closeDelay"));
                    _txtMessage.text = LanguageManager.Instance.DealArabic(message, _txtMessage);
                    if (_coroutineProvider != null)
                    {
                        // Cancelling the previous close first keeps an older toast's timer from
                        // cutting a newer message short.
                        if (_closeHandle != 0)
                        {
                            _coroutineProvider.CancelCallLater(_closeHandle);
                        }
                        _closeHandle = _coroutineProvider.CallLater(ClosePanel, closeDelay);
                    }
                    // Old click handlers are always removed, so a toast without onClickAction gets
                    // no click handler from this mediator.
                    EventUtils.RemoveButtonAllListeners(_btnPanel, EventTriggerType.PointerClick);
                    var onClickAction = data.Get("onClickAction") as UnityEngine.Events.UnityAction;
                    if(onClickAction != null)
                         EventUtils.AddButtonListener(_btnPanel, EventTriggerType.PointerClick, () =>
                         {
                             ClosePanel();
                             onClickAction();
                         });
                    break;
            }
        }

        private static void ClosePanel()
        {
            SingletonMono<PopupManager>.Instance.CloseToast();
        }
    }
}

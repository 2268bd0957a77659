/*
 * Shows a popup with a title, a message and one labelled button, filled from a Data payload. The
 * constructor falls back to the default name and asset path when given null and puts the panel on
 * layer 3. Start looks up the two buttons and two texts under the "Panel" child, a SetAlertData
 * notification hands its body to Show, and OnDestroy drops those references, so Show only works
 * between Start and OnDestroy. Both buttons run the same close callback taken from the payload.
 */
using TordeZo;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

namespace VelbeRex.CYTERIA.UI
{
    public class AlertMediator : ViewMediator
    {
        #region Getter/Setter
        #endregion

        #region Constants
        public const string Name = "AlertMediator";
        public const string ViewComponentAsset = "UI/Popup/AlertPanel";
        public const int Layer = 3;
        #endregion


        #region Variables
        private ButtonEx _btnConfirm;
        private ButtonEx _btnClose;
        private Text _txtTitle;
        private Text _txtMessage;
        /// <summary>
        /// Static, so it is shared by every instance; the mediator subscribes to this single
        /// notification.
        /// </summary>
        private static List<string> _listNotifications = new List<string>
        {
            PopupNoti.SetAlertData
        };
        #endregion

        #region Running

        /// <summary>
        /// 构造函数
        /// </summary>
        public AlertMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }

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
            base.Start();
            var panel = ViewObject.transform.Find("Panel");
            _btnConfirm = panel.Find("BtnConfirm").GetComponent<ButtonEx>();
            _btnClose = panel.Find("BtnClose").GetComponent<ButtonEx>();
            _txtTitle = panel.Find("Title").GetComponent<Text>();
            _txtMessage = panel.Find("Message").GetComponent<Text>();
        }

        /// <summary>
        /// 当要删除mediator时
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            _btnConfirm = null;
            _btnClose = null;
            _txtTitle = null;
            _txtMessage = null;
        }

        /// <summary>
        /// 接收通知
        /// </summary>
        /// <param name="notification"></param>
        public override void HandleNotification(INotification notification)
        {
            // Notifications that arrive before Start or while the panel is not in the Show state
            // are ignored, so the data has to be sent after the panel is shown.
            if (!isStarted || state != ViewState.Show) return;
            switch (notification.name)
            {
                case PopupNoti.SetAlertData:
                    // A body that is not a Data becomes null through the as cast, and Show then
                    // returns without touching the view.
                    Show(notification.body as Data);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Func
        public void Show(Data data)
        {
            if (data == null) return;
            // Each value is read by key from the payload; the callback is stored under
            // "onCloseAction" and cast to UnityAction.
            var title = data.GetString("title");
            var message = data.GetString("message");
            var closeText = data.GetString("closeText");
            var onCloseAction = (UnityAction)data.Get("onCloseAction");
            _txtTitle.text = LanguageManager.Instance.DealArabic(title, _txtTitle);
            _txtMessage.text = LanguageManager.Instance.DealArabic(message, _txtMessage);
            // Listeners are cleared before adding, so calling Show again replaces the callback
            // rather than stacking several on one click.
            _btnConfirm.onClick.RemoveAllListeners();
            _btnConfirm.onClick.AddListener(onCloseAction);
            _btnClose.onClick.RemoveAllListeners();
            _btnClose.onClick.AddListener(onCloseAction);
            // The label changed here is the child Text of the confirm button; an empty or missing
            // closeText falls back to the localized "Popup.Confirm" entry.
            var btnCloseText = _btnConfirm.GetComponentInChildren<Text>();
            btnCloseText.text = LanguageManager.Instance.DealArabic(!string.IsNullOrEmpty(closeText) ? closeText : LanguageManager.Instance.Get("Popup.Confirm"),btnCloseText);
        }
        #endregion
    }
}

/*
 * Shows a two-choice popup with a title, a message, a confirm button, a cancel button and a close
 * button, filled from a Data payload. The constructor falls back to the default name and asset
 * path when given null and uses layer 3. Start finds the three buttons and two texts under
 * "Panel", a SetConfirmData notification passes its body to Show, and OnDestroy clears the
 * references. Show binds the confirm callback to the confirm button and the close callback to both
 * the cancel and the close buttons, so either of those two dismisses the popup the same way.
 */
using TordeZo;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

namespace VelbeRex.CYTERIA.UI
{
    public class ConfirmMediator : ViewMediator
    {
        #region Getter/Setter
        #endregion

        #region Constants
        public const string Name = "ConfirmMediator";
        public const string ViewComponentAsset = "UI/Popup/ConfirmPanel";
        public const int Layer = 3;
        #endregion


        #region Variables
        private ButtonEx _btnConfirm;
        private ButtonEx _btnCancel;
        private ButtonEx _btnClose;
        private Text _txtTitle;
        private Text _txtMessage;
        /// <summary>
        /// Static and shared across instances; this single notification is the only one the
        /// mediator listens for.
        /// </summary>
        private static List<string> _listNotifications = new List<string>
        {
            PopupNoti.SetConfirmData
        };
        #endregion

        #region Running

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfirmMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }


        /// <summary>
        /// 当view脚本挂载并初始化后
        /// </summary>
        public override void Start()
        {
            base.Start();
            var panel = ViewObject.transform.Find("Panel");
            _btnConfirm = panel.Find("BtnConfirm").GetComponent<ButtonEx>();
            _btnCancel = panel.Find("BtnCancel").GetComponent<ButtonEx>();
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
            _btnCancel = null;
            _btnClose = null;
            _txtTitle = null;
            _txtMessage = null;
        }

        /// <summary>
        /// 监听的通知
        /// </summary>
        /// <returns></returns>
        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        /// <summary>
        /// 接收通知
        /// </summary>
        /// <param name="notification"></param>
        public override void HandleNotification(INotification notification)
        {
            // Data sent before Start or while the panel is not in the Show state is dropped, so
            // the sender must show the panel first.
            if (!isStarted || state != ViewState.Show) return;
            switch (notification.name)
            {
                case PopupNoti.SetConfirmData:
                    // A body of any other type turns into null here, and Show then returns early
                    // with the view unchanged.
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
            var title = data.GetString("title");
            var message = data.GetString("message");
            var confirmText = data.GetString("confirmText");
            var closeText = data.GetString("closeText");
            // Both callbacks come from the payload as objects and are cast to UnityAction; the
            // keys must match what the sender sets.
            var onConfirmAction = (UnityAction)data.Get("onConfirmAction");
            var onCloseAction = (UnityAction)data.Get("onCloseAction");

            _txtTitle.text = LanguageManager.Instance.DealArabic(title,_txtTitle);
            _txtMessage.text = LanguageManager.Instance.DealArabic(message, _txtMessage);
            // Each button's listeners are removed before adding the new one, so repeated Show
            // calls with fresh data leave exactly one callback per button.
            _btnConfirm.onClick.RemoveAllListeners();
            _btnConfirm.onClick.AddListener(onConfirmAction);
            _btnCancel.onClick.RemoveAllListeners();
            _btnCancel.onClick.AddListener(onCloseAction);
            _btnClose.onClick.RemoveAllListeners();
            _btnClose.onClick.AddListener(onCloseAction);
            // Label fallbacks: an empty confirmText gives the localized "Popup.Confirm" text and
            // an empty closeText gives "Popup.Cancel"; each string is passed through DealArabic
            // together with the Text that will show it.
            var btnConfirmText = _btnConfirm.GetComponentInChildren<Text>();  
            btnConfirmText.text = LanguageManager.Instance.DealArabic(!string.IsNullOrEmpty(confirmText) ? confirmText : LanguageManager.Instance.Get("Popup.Confirm"), btnConfirmText);
            // The label read here belongs to the cancel button; the close button keeps its own
            // text.
            var btnCloseText = _btnCancel.GetComponentInChildren<Text>();
            btnCloseText.text = LanguageManager.Instance.DealArabic(!string.IsNullOrEmpty(closeText) ? closeText : LanguageManager.Instance.Get("Popup.Cancel"), btnCloseText);
        }
        #endregion
    }
}

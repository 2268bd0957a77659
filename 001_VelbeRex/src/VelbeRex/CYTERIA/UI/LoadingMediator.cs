/*
 * Shows a loading panel whose progress bar is fed by notifications. Start finds the bar under
 * "Panel" and clears its earlier listeners. Each SetLoadingData payload may add a progress unit,
 * sets the title and, if asked, closes the panel when the bar raises "OnComplete". The reference
 * to the bar is dropped when the view component is destroyed.
 */
using TordeZo;
using System.Collections.Generic;

namespace VelbeRex.CYTERIA.UI
{
    public class LoadingMediator : ViewMediator
    {
        #region Getter/Setter
        #endregion

        #region Constants
        public const string Name = "LoadingMediator";
        public const string ViewComponentAsset = "Built-In/UI/Popup/ProgressPanel";
        public const int Layer = 2;
        #endregion

        #region Variables
        private LoadingProgressBar _progressBar;
        private static List<string> _listNotifications = new List<string>
        {
            PopupNoti.SetLoadingData,
        };
        #endregion

        #region Running

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoadingMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }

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
            _progressBar = panel.Find("ProgressBar").GetComponent<LoadingProgressBar>();
            // Listeners left on the bar from earlier use are removed, so an old auto-close
            // subscription cannot fire for this panel.
            _progressBar.RemoveAllListeners();
        }

        /// <summary>
        /// 当要删除VC时
        /// </summary>
        public override void DestroyViewComponent()
        {
            _progressBar = null;
            base.DestroyViewComponent();
        }

        /// <summary>
        /// 接收通知
        /// </summary>
        /// <param name="notification"></param>
        public override void HandleNotification(INotification notification)
        {
            // Payloads sent before Start or while the panel is not shown are ignored.
            if (!isStarted || state != ViewState.Show) return;
            switch (notification.name)
            {
                case PopupNoti.SetLoadingData:
                    // A direct cast, so a body that is not a Data throws InvalidCastException
                    // instead of being skipped.
                    var data = (Data)notification.body;
                    var unit = (IProgressUnit)data.Get("progressUnit");
                    // Several notifications can add several units to the same bar; a payload
                    // without "progressUnit" only updates the title and auto-close.
                    if (unit != null) _progressBar.AddProgressUnit(unit);
                    _progressBar.SetProgressTitle(data.GetString("title"));
                    if (data.GetBool("autoClose"))
                    {
                        // Each payload with autoClose true adds another listener; the panel closes
                        // when the bar raises "OnComplete".
                        _progressBar.AddListener("OnComplete", ClosePanel);
                    }
                    break;
                default:
                    break;
            }
        }

        private void ClosePanel(IEvent evt)
        {
            // Closes this panel by its own mediator name through the UIManager singleton.
            Singleton<UIManager>.Instance.Close(mediatorName);
        }
        #endregion
    }
}

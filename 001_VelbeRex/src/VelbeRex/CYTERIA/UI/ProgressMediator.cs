/*
 * Shows a progress popup whose LoadingProgressBar is fed by SetProgressData notifications. Each
 * notification may add a progress unit, sets the bar's title, and can arm the panel to close
 * itself when the bar completes. Start looks up the bar and clears its listeners, and
 * DestroyViewComponent drops the reference before the base class tears the view down.
 */
namespace VelbeRex.CYTERIA.UI
{
    using TordeZo;
    using System.Collections.Generic;

    public class ProgressMediator : ViewMediator
    {
        public const string Name = "ProgressMediator";
        public const string ViewComponentAsset = "Built-In/UI/Popup/ProgressPanel";
        public const int Layer = 2;
        private LoadingProgressBar _progressBar;

        public ProgressMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        { }

        static private List<string> _listNotifications = new List<string> {
            "SetProgressData"
        };

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void Start()
        {
            base.Start();
            var panel = ViewObject.transform.Find("Panel");
            // The bar must sit at Panel/ProgressBar in the prefab. Its listeners are cleared so a
            // reused bar carries no earlier OnComplete handler.
            _progressBar = panel.Find("ProgressBar").GetComponent<LoadingProgressBar>();
            _progressBar.RemoveAllListeners();
        }

        public override void DestroyViewComponent()
        {
            _progressBar = null;
            base.DestroyViewComponent();
        }

        public override void HandleNotification(INotification notification)
        {
            // Ignored until Start has run, and while the view is not shown.
            if (!isStarted || state != ViewState.Show)
                return;
            switch (notification.name)
            {
                case "SetProgressData":
                    Data data = (Data)notification.body;
                    var progressUnit = (IProgressUnit)data.Get("progressUnit");
                    // A notification without a progressUnit only updates the title.
                    if(progressUnit != null){
                        _progressBar.AddProgressUnit(progressUnit);
                    }
                    _progressBar.SetProgressTitle(data.GetString("title"));
                    // With autoClose the panel closes itself when the bar raises OnComplete.
                    // Remove-then-add keeps one listener when this is sent more than once.
                    if (data.GetBool("autoClose"))
                    {
                        _progressBar.RemoveListener("OnComplete", ClosePanel);
                        _progressBar.AddListener("OnComplete", ClosePanel);
                    }
                    break;
            }
        }

        private void ClosePanel(IEvent evt)
        {
            // Closes through UIManager by this mediator's name; the event argument is not used.
            Singleton<UIManager>.Instance.Close(mediatorName);
        }
    }
}

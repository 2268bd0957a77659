/*
 * Shows a tooltip panel beside a target UI element. SetTooltipData sets the localized message and
 * schedules SetPosition 0.1 seconds later. SetPosition sizes the panel from its layout, picks a
 * side of the target, and places the panel against that side within the screen. The static
 * _isClosed flag, set by ClosePrepare and cleared in Start, stops a pending SetPosition from
 * acting after close.
 */
namespace VelbeRex.CYTERIA.UI
{
    using System.Collections.Generic;

    using UnityEngine;
    using UnityEngine.UI;

    using TordeZo;

    public class TooltipMediator : ViewMediator
    {
        public const string Name = "TooltipMediator";
        public const string ViewComponentAsset = "UI/Popup/TooltipPanel";
        public const int Layer = 3;

        private TooltipItem _data;
        private Text _txtMessage;

        private RectTransform _panelRectTransform;
        private LayoutGroup _layoutGroup;
        /// <summary>
        /// True from ClosePrepare until the next Start; SetPosition returns at once while it is
        /// set.
        /// </summary>
        private static bool _isClosed;

        private static ButtonEx _btnClose;

        public TooltipMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
            createDelay = 0;
        }

        private static List<string> _listNotifications = new List<string> {
            "SetTooltipData",
        };

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void Start()
        {
            base.Start();
            _isClosed = false;
            _btnClose = ViewObject.transform.Find ("CloseRect").GetComponent<ButtonEx> ();
            _btnClose.onClick.AddListener (ClosePanel);
            _panelRectTransform = ViewObject.transform.Find("Panel").transform as RectTransform;
            // The message text and layout are looked up only when Panel is a RectTransform.
            if(_panelRectTransform != null)
            {
                _layoutGroup = _panelRectTransform.Find("Message").GetComponent<LayoutGroup>();
                _txtMessage = _panelRectTransform.Find("Message/Text").GetComponent<Text> ();
            }
        }

        public override void OnDestroy ()
        {
            base.OnDestroy();
            if (_btnClose == null)
                return;
            ClosePrepare ();
            _btnClose.onClick.RemoveListener (ClosePanel);
            _btnClose = null;
            _txtMessage = null;
            _layoutGroup = null;
            _panelRectTransform = null;
        }

        public override void HandleNotification(INotification notification)
        {
            if (!isStarted || state != ViewState.Show)
                return;
            switch (notification.name)
            {
                case "SetTooltipData":
                    TooltipItem data = (TooltipItem)notification.body;
                    // Only Component targets can be placed; any other target drops the
                    // notification without touching the panel.
                    var targetComponent = data.target as Component;
                    if(targetComponent == null){
                        return;
                    }
                    string message = data.message;
                    _txtMessage.text = LanguageManager.Instance.DealArabic(message, _txtMessage);
                    // The panel waits at (3000, 3000) until SetPosition moves it.
                    _panelRectTransform.position = new Vector3 (3000, 3000);
                    _data = data;
                    // The delayed SetPosition reads the layout's preferred height for the new
                    // text.
                    SingletonMono<CoroutineProvider>.Instance.CallLater (SetPosition, 0.1f);
                break;
            }
        
        }

        void SetPosition()
        {
            if (_isClosed)
                return;

            // Checked again because the target may have been destroyed before this delayed call
            // runs.
            var targetComponent = _data.target as Component;
            if(targetComponent == null){
                return;
            }

            var rectTransform = targetComponent.transform as RectTransform;
            if(rectTransform == null){
                return;
            }

            _panelRectTransform.sizeDelta = new Vector2(_data.width, _layoutGroup.preferredHeight);
            _btnClose.gameObject.SetActive (_data.touchType == "Touch");
            var targetRect = rectTransform.rect;
            // The target's centre: rect.x is the left edge's offset from the pivot. A target at x
            // 100, width 80 and a centred pivot (rect.x -40) gives 100 + 40 - 40 = 100.
            float clampedTargetPosX = rectTransform.position.x + targetRect.width / 2 + targetRect.x;
            float clampedTargetPosY = rectTransform.position.y + targetRect.height / 2 + targetRect.y;

            float uiWidth = Screen.width;
            float uiHeight = Screen.height;

            float panelRectWidth = _data.width;
            float panelRectHeight = _panelRectTransform.rect.height;
            // Keeps the centre at least half a panel from each screen edge. On a 1920-wide screen
            // with a 400-wide panel, x stays between 200 and 1720.
            clampedTargetPosX = Mathf.Max (panelRectWidth / 2, Mathf.Min (uiWidth - panelRectWidth / 2, clampedTargetPosX));
            clampedTargetPosY = Mathf.Max (_panelRectTransform.rect.height / 2, Mathf.Min (uiHeight - panelRectHeight / 2, clampedTargetPosY));
             
            var targetDirection = _data.direction;
            // Auto faces the screen centre along whichever axis the target is farther off. On 1920
            // by 1080, a target at (1600, 540) has dx 640 and dy 0, so the panel goes Left.
            if (targetDirection.Equals ("Auto"))
            {
                float dx = clampedTargetPosX - uiWidth / 2;
                float dy = clampedTargetPosY - uiHeight / 2;
                if (Mathf.Abs (dx) > Mathf.Abs (dy))
                {
                    targetDirection = dx > 0 ? "Left" : "Right";
                }
                else
                {
                    targetDirection = dy < 0 ? "Top" : "Bottom";
                }
            }
                          
            float panelPosX = 0f;
            float panelPosY = 0f;
            switch (targetDirection)
            {
                // Each side puts anchor and pivot on the panel edge facing the target and lines
                // that edge up with the target's matching edge. The other axis uses the clamped
                // centre.
                case "Left":
                    _panelRectTransform.anchorMax = _panelRectTransform.anchorMin= new Vector2(1f, 0.5f);
                    _panelRectTransform.pivot = new Vector2(1f, 0.5f);
                    panelPosX = rectTransform.position.x + targetRect.x;
                    panelPosY = clampedTargetPosY;
                    break;
                case "Right":
                    _panelRectTransform.anchorMax = _panelRectTransform.anchorMin= new Vector2(0f, 0.5f);
                    _panelRectTransform.pivot = new Vector2(0f, 0.5f);
                    panelPosX = rectTransform.position.x + targetRect.x + targetRect.width;
                    panelPosY = clampedTargetPosY;
                    break;
                case "Bottom":
                    _panelRectTransform.anchorMax = _panelRectTransform.anchorMin= new Vector2(0.5f, 1f);
                    _panelRectTransform.pivot = new Vector2(0.5f, 1f);
                    panelPosX = clampedTargetPosX;
                    panelPosY = rectTransform.position.y + targetRect.y;
                break;
                // Top, and any unrecognised direction, put the panel above the target, with its
                // bottom edge on the target's top edge.
                default:
                    _panelRectTransform.anchorMax = _panelRectTransform.anchorMin= new Vector2(0.5f, 0f);
                    _panelRectTransform.pivot = new Vector2(0.5f, 0f);
                    panelPosX = clampedTargetPosX;
                    panelPosY = rectTransform.position.y + targetRect.y + targetRect.height;
                    break;
            }
            _panelRectTransform.position = new Vector3(panelPosX, panelPosY);
        }

        public static void ClosePrepare()
        {
            // Set before the manager closes, so an already scheduled SetPosition does nothing.
            _isClosed = true;
            if (_btnClose != null) {
                _btnClose.gameObject.SetActive (false);
            }
        }
        private static void ClosePanel()
        {
            ClosePrepare ();
            Singleton<TooltipManager>.Instance.Close();
        }
    }
}

/*
 * Shows a mask panel that closes itself. Start finds the background image and schedules a close
 * after closeDelay seconds, and OnDisable cancels that close if it is still pending. SetVisible
 * records a flag and makes the background either white or fully transparent.
 */
namespace VelbeRex.CYTERIA.UI
{
    using TordeZo;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class MaskMediator : ViewMediator
    {
        public const string Name = "MaskMediator";
        public const string ViewComponentAsset = "UI/Popup/MaskPanel";
        public const int Layer = 2;
        /// <summary>
        /// Shared by all instances and read each time Start schedules a close.
        /// </summary>
        public static float closeDelay = 0.8f;
        /// <summary>
        /// Handle of the scheduled close; zero means none was scheduled.
        /// </summary>
        private int _closeHandle;
        private Image _imgRectBg;
        private CoroutineProvider _coroutineProvider = SingletonMono<CoroutineProvider>.Instance;
        private Color _colorHidden = new Color(1f, 1f, 1f, 0f);

        public MaskMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
        }

        private void Awake()
        {
            if (_imgRectBg == null)
            {
                _imgRectBg = viewComponent.transform.Find("RectBg").GetComponent<Image>();
            }
        }

        private void ClosePanel()
        {
            Singleton<TordeZo.UIManager>.Instance.Close(mediatorName, true, null, null, false);
        }

        public override void OnDisable()
        {
            base.OnDisable();
            // The provider is tested as a Unity object, so a destroyed provider is skipped.
            if ((_closeHandle != 0) && _coroutineProvider)
            {
                _coroutineProvider.CancelCallLater(_closeHandle);
            }
        }

        public void SetVisible(bool v)
        {
            visible = v;
            // The background is only found in Start, so before that only the flag changes.
            if (_imgRectBg != null)
            {
                _imgRectBg.color = !visible ? _colorHidden : Color.white;
            }
        }

        public override void Start()
        {
            base.Start();
            Awake();    // a mediator gets no engine messages: the background is found here
            if (_coroutineProvider)
            {
                _closeHandle = _coroutineProvider.CallLater(new Action(this.ClosePanel), closeDelay);
            }
        }

        public bool visible { get; private set; }
    }
}

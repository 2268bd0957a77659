using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// 可扩充按钮: a Button that also raises events on pointer down, up, enter and exit, and a long
    /// click when it is held for longClickTime. A click that follows a long click is not sent to
    /// onClick. Like onClick, the events fire only while the button is active and interactable.
    /// </summary>
    [AddComponentMenu("UI/Extends/Button Ex", 30)]
    public class ButtonEx : Button
    {
        /// <summary>
        /// 长按时间(秒)
        /// </summary>
        public float longClickTime = 0.5f;

        [SerializeField]
        private ButtonClickedEvent _onPointerDown = new ButtonClickedEvent();
        [SerializeField]
        private ButtonClickedEvent _onPointerUp = new ButtonClickedEvent();
        [SerializeField]
        private ButtonClickedEvent _onPointerEnter = new ButtonClickedEvent();
        [SerializeField]
        private ButtonClickedEvent _onPointerExit = new ButtonClickedEvent();
        [SerializeField]
        private ButtonClickedEvent _onLongClick = new ButtonClickedEvent();

        /// <summary>
        /// 按下
        /// </summary>
        public ButtonClickedEvent onPointerDown
        {
            get { return _onPointerDown; }
            set { _onPointerDown = value; }
        }

        /// <summary>
        /// 抬起
        /// </summary>
        public ButtonClickedEvent onPointerUp
        {
            get { return _onPointerUp; }
            set { _onPointerUp = value; }
        }

        /// <summary>
        /// 进入
        /// </summary>
        public ButtonClickedEvent onPointerEnter
        {
            get { return _onPointerEnter; }
            set { _onPointerEnter = value; }
        }

        /// <summary>
        /// 离开
        /// </summary>
        public ButtonClickedEvent onPointerExit
        {
            get { return _onPointerExit; }
            set { _onPointerExit = value; }
        }

        /// <summary>
        /// 长按
        /// </summary>
        public ButtonClickedEvent onLongClick
        {
            get { return _onLongClick; }
            set { _onLongClick = value; }
        }

        private bool _isPressed;
        private bool _isLongClicked;
        private float _pressTime;

        private bool CanFire()
        {
            return IsActive() && IsInteractable();
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            if (!CanFire())
                return;

            _isPressed = true;
            _isLongClicked = false;
            _pressTime = Time.unscaledTime;
            _onPointerDown.Invoke();
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            // A press ends here even when the button was disabled meanwhile, so no long click
            // fires after the release.
            bool wasPressed = _isPressed;
            _isPressed = false;
            if (wasPressed && CanFire())
                _onPointerUp.Invoke();
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            base.OnPointerEnter(eventData);
            if (CanFire())
                _onPointerEnter.Invoke();
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            if (CanFire())
                _onPointerExit.Invoke();
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            // The release that ends a long click is not also a click.
            if (_isLongClicked)
            {
                _isLongClicked = false;
                return;
            }
            base.OnPointerClick(eventData);
        }

        private void Update()
        {
            if (!_isPressed || _isLongClicked)
                return;

            if (!CanFire())
            {
                _isPressed = false;
                return;
            }

            // Fires once per press, as soon as it has been held long enough.
            if (Time.unscaledTime - _pressTime >= longClickTime)
            {
                _isLongClicked = true;
                _onLongClick.Invoke();
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            _isPressed = false;
            _isLongClicked = false;
        }
    }
}

/*
 * Runs a popup for picking an integer within a range, keeping a slider, a text field and plus and
 * minus buttons in step, and hands the chosen number to a caller's callback. A
 * SetNumberSelectorData notification fills in the range, value, title, icon, unit cost and
 * callbacks. Every change then passes through SetInputValue, which clamps the value, rewrites the
 * text and cost, and enables or disables plus and minus. Holding plus or minus adds the repeat
 * timer, whose OnUpdate ticks move the slider by a step that grows with hold time, until release
 * or a range end removes the timer.
 */
namespace VelbeRex.CYTERIA.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.EventSystems;
    using TordeZo;
    using System;
    using System.Collections.Generic;

    public class NumberSelectorMediator : ViewMediator
    {
        public const string Name = "NumberSelectorMediator";
        public const string ViewComponentAsset = "UI/Popup/NumberSelectorPanel";
        public const int Layer = 2;

        /// <summary>
        /// Each instance has its own repeat timer, which calls that instance's OnUpdate.
        /// </summary>
        private TimerEvent _changeValueTimer;
        /// <summary>
        /// Shared by all instances and set in each constructor. StartChangeValue and
        /// StopChangeValue touch the timer only when this is set.
        /// </summary>
        private static TimerManager _timerManager;

        private ButtonEx _btnConfirm;
        private ButtonEx _btnConfirmCost;
        private ButtonEx _btnClose;
        private Text _txtTitle;
        private Image _iconImage;
        private Image _costImage;
        private Text _costText;
        private ButtonEx _btnAdd;
        private ButtonEx _btnReduce;
        private InputField _inputNumber;
        private Slider _sliderNumber;

        /// <summary>
        /// Step direction while a button is held: 1, -1, or 0 when not ramping. OnUpdate does
        /// nothing at 0.
        /// </summary>
        private int _changeValue;
        /// <summary>
        /// Unit price. At 0 the cost button is hidden and no cost text is written.
        /// </summary>
        private int _costPrice;
        /// <summary>
        /// Time.time when the hold began, the zero point of OnUpdate's ramp.
        /// </summary>
        private float _changeValueStartTime;

        private UnityEngine.Events.UnityAction<int> _onConfirmAction;

        public NumberSelectorMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
            if (_changeValueTimer == null)
                _changeValueTimer = SingletonMono<TimerManager>.Instance.CreateTimer(OnUpdate, 0.1f, 0, 0.3f);
            _timerManager = SingletonMono<TimerManager>.Instance;
        }

        static private List<string> _listNotifications = new List<string> {
            "SetNumberSelectorData"
        };

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void Start()
        {
            base.Start();
            // All controls sit under the view's Panel child. A path that does not match the prefab
            // makes Find return null, and the chained GetComponent then throws.
            var panel = ViewObject.transform.Find("Panel");

            _btnConfirm = panel.Find("BtnConfirm").GetComponent<ButtonEx>();
            _btnConfirmCost = panel.Find("BtnConfirmCost").GetComponent<ButtonEx>();
            _costImage = panel.Find("BtnConfirmCost/LabelMoney/Icon").GetComponent<Image>();
            _costText = panel.Find("BtnConfirmCost/LabelMoney/Text").GetComponent<Text>();
            _btnClose = panel.Find("BtnClose").GetComponent<ButtonEx>();
            _btnAdd = panel.Find("BtnAdd").GetComponent<ButtonEx>();
            _btnReduce = panel.Find("BtnReduce").GetComponent<ButtonEx>();
            _txtTitle = panel.Find("Title").GetComponent<Text>();
            _iconImage = panel.Find("Icon/Image").GetComponent<Image>();
            _inputNumber = panel.Find("InputNumber").GetComponent<InputField>();
            _sliderNumber = panel.Find("SliderNumber").GetComponent<Slider>();

            // Each listener list is cleared before adding, so a repeated Start leaves one handler
            // per event.
            _btnConfirm.onClick.RemoveAllListeners();
            _btnConfirm.onClick.AddListener(OnConfirm);

            EventUtils.RemoveButtonAllListeners(_btnAdd, EventTriggerType.PointerDown);
            EventUtils.RemoveButtonAllListeners(_btnAdd, EventTriggerType.PointerUp);
            EventUtils.RemoveButtonAllListeners(_btnAdd, EventTriggerType.PointerClick);
            // Press starts the ramp, release stops it, and a click adds a single step.
            EventUtils.AddButtonListener(_btnAdd, EventTriggerType.PointerDown, StartAdd);
            EventUtils.AddButtonListener(_btnAdd, EventTriggerType.PointerUp, StopChangeValue);
            EventUtils.AddButtonListener(_btnAdd, EventTriggerType.PointerClick, Add);

            EventUtils.RemoveButtonAllListeners(_btnReduce, EventTriggerType.PointerDown);
            EventUtils.RemoveButtonAllListeners(_btnReduce, EventTriggerType.PointerUp);
            EventUtils.RemoveButtonAllListeners(_btnReduce, EventTriggerType.PointerClick);
            EventUtils.AddButtonListener(_btnReduce, EventTriggerType.PointerDown, StartReduce);
            EventUtils.AddButtonListener(_btnReduce, EventTriggerType.PointerUp, StopChangeValue);
            EventUtils.AddButtonListener(_btnReduce, EventTriggerType.PointerClick, Reduce);

            _sliderNumber.onValueChanged.RemoveAllListeners();
            // Dragging the slider, and any code that changes its value, reaches SetInputValue
            // through this listener.
            _sliderNumber.onValueChanged.AddListener(OnValueChanged);

            _inputNumber.text = "0";
            _inputNumber.onEndEdit.RemoveAllListeners();
            _inputNumber.onEndEdit.AddListener(OnEndEdit);

            _btnClose.onClick.RemoveAllListeners();
            _btnClose.onClick.AddListener(Close);
        }

        void OnUpdate(double time, double lastTime)
        {
            if (_changeValue == 0) return;

            float delaySecond = Time.time - _changeValueStartTime;
            // The step grows with the square of the hold time, rounded up. Held 0.5 s it is 1 per
            // tick, at 1.5 s it is 3, and at 3 s it is 9, each times the direction.
            int addValue = _changeValue * (int)Mathf.Ceil(delaySecond * delaySecond);
            // The slider clamps to its range, and a real change fires OnValueChanged, which
            // updates the text, cost and buttons.
            _sliderNumber.value += addValue;
            // Ramping stops once the value reaches maxValue or falls to 1 or below.
            if (_sliderNumber.value <= 1f || _sliderNumber.value >= _sliderNumber.maxValue)
            {
                StopChangeValue();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Removes the timer so a held button stops ticking once the view is destroyed.
            StopChangeValue();

            _btnConfirm = null;
            _btnConfirmCost = null;
            _btnClose = null;
            _txtTitle = null;
            _iconImage = null;
            _costImage = null;
            _costText = null;
            _btnAdd = null;
            _btnReduce = null;
            _inputNumber = null;
            _sliderNumber = null;
            _onConfirmAction = null;
        }

        public override void HandleNotification(INotification notification)
        {
            // Notifications that arrive before Start, or while the view is not shown, are dropped.
            if (!isStarted || state != ViewState.Show)
                return;
            switch (notification.name)
            {
                case "SetNumberSelectorData":
                    Data data = (Data)notification.body;
                    string title = data.GetString("title");
                    string icon = data.GetString("icon");
                    string costType = data.GetString("costType");
                    Action callbackNotEnough = data.Get("callbackNotEnough") as Action;
                    int dataMaxValue = data.GetInt("maxValue");
                    // A cost type selects the icon path Icons/ResIcons/Res plus that type. Without
                    // one the price is 0.
                    if (!string.IsNullOrEmpty(costType))
                    {
                        UIManager.Instance.ShowSprite(_costImage, string.Format("Icons/ResIcons/Res{0}", costType), true);
                        _costPrice = data.GetInt("costPrice");
                    }
                    else
                    {
                        _costPrice = 0;
                    }
                    // Cleared on every notification so the cost button keeps only the handler for
                    // the latest data.
                    _btnConfirmCost.onClick.RemoveAllListeners();
                    bool isZero = false;
                    // A maximum below 1 is raised to 1. The cost button is then disabled, unless
                    // callbackNotEnough is given; in that case the button closes the popup and
                    // runs that callback instead of confirming.
                    if (dataMaxValue < 1)
                    {
                        dataMaxValue = 1;
                        if (callbackNotEnough == null)
                            isZero = true;
                        else
                            _btnConfirmCost.onClick.AddListener(() =>
                            {
                                Close();
                                callbackNotEnough();
                            });
                    }
                    else
                    {
                        _btnConfirmCost.onClick.AddListener(OnConfirm);
                    }
                    // The plain confirm button shows when the price is 0, and the cost button when
                    // the price is above 0.
                    _btnConfirm.gameObject.SetActive(_costPrice == 0);
                    _btnConfirmCost.gameObject.SetActive(_costPrice > 0);
                    _btnConfirmCost.interactable = !isZero;

                    int value = data.GetInt("value");
                    _onConfirmAction = (UnityEngine.Events.UnityAction<int>)data.Get("onConfirmAction");
                    // The range is set before the value so that SetSliderValue clamps against the
                    // new limits.
                    _sliderNumber.minValue = data.GetInt("minValue");
                    _sliderNumber.maxValue = dataMaxValue;
                    SetSliderValue(value);
                    if (string.IsNullOrEmpty(icon))
                    {
                        _iconImage.gameObject.SetActive(false);
                    }
                    else
                    {
                        _iconImage.gameObject.SetActive(true);
                        UIManager.Instance.ShowSprite(_iconImage, icon, true);
                    }
                    // An empty title falls back to the Popup.SetNumberTitle language entry.
                    _txtTitle.text = LanguageManager.Instance.DealArabic(string.IsNullOrEmpty(title) ? LanguageManager.Instance.Get("Popup.SetNumberTitle") : title, _txtTitle);
                    break;
            }
        }

        void SetSliderValue(int value)
        {
            // The text is written first with the clamped value. Setting the slider then fires
            // OnValueChanged only if its value actually changes.
            SetInputValue(value);
            _sliderNumber.value = value;
        }

        void SetInputValue(int value)
        {
            int minValue = (int)_sliderNumber.minValue;
            int maxValue = (int)_sliderNumber.maxValue;
            // Clamps to the slider range: with min 1 and max 10, 15 becomes 10 and -3 becomes 1.
            value = Math.Max(minValue, Math.Min(maxValue, value));
            _inputNumber.text = value.ToString();
            if (_costPrice > 0)
            {
                // Shows value times unit price; for example, 3 at 50 each shows 150, as formatted
                // by FormatNumber.
                _costText.text = GameUtils.FormatNumber(value * _costPrice);
            }
            // Minus is disabled at the minimum, and plus at the maximum.
            _btnReduce.interactable = value > minValue;
            _btnAdd.interactable = value < maxValue;
        }

        void OnEndEdit(string text)
        {
            // An empty field counts as 0, which SetInputValue then raises to the minimum.
            SetSliderValue(string.IsNullOrEmpty(text) ? 0 : int.Parse(text));
        }

        void OnValueChanged(float value)
        {
            SetInputValue((int)value);
        }

        void StartAdd()
        {
            StartChangeValue(1);
        }

        void StartReduce()
        {
            StartChangeValue(-1);
        }

        void Add()
        {
            // Steps from the current slider value. The clamp in SetInputValue and the slider's own
            // range keep the result within limits.
            SetSliderValue((int)_sliderNumber.value + 1);
        }

        void Reduce()
        {
            SetSliderValue((int)_sliderNumber.value - 1);
        }

        void StopChangeValue()
        {
            // Zeroing the direction makes any further OnUpdate call do nothing, even before the
            // timer is removed.
            _changeValue = 0;
            if (_timerManager != null)
                _timerManager.RemoveTimer(_changeValueTimer);
        }

        void StartChangeValue(int value)
        {
            // Restarting the clock returns the ramp to its smallest step on each new press.
            _changeValueStartTime = Time.time;
            _changeValue = value;
            if (_timerManager != null)
                _timerManager.AddTimer(_changeValueTimer);
        }

        void OnConfirm()
        {
            // Passes the slider value truncated to int, then closes the popup.
            _onConfirmAction((int)_sliderNumber.value);
            Close();
        }

        void Close()
        {
            Singleton<UIManager>.Instance.Close(MediatorName);
        }
    }
}

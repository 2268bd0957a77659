/*
 * Runs a microphone recording popup driven through "Mic..." notifications. These start, stop and
 * play a recording, set a label, or hand back the trimmed recording as raw bytes or as base64 in a
 * Data object. A static timer updates the volume slider; it is added on Start and OnEnable and
 * removed on OnDisable and OnDestroy. Start pauses the background sound and OnDisable resumes it.
 * The label text is stored, so it can be set before the panel is built and is applied once Start
 * finds the text component.
 */
namespace VelbeRex.CYTERIA.UI
{
    using TordeZo;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class MicphoneMediator : ViewMediator
    {
        public const string Name = "MicphoneMediator";
        public const string ViewComponentAsset = "UI/Popup/MicphonePanel";
        public const int Layer = 2;
        /// <summary>
        /// Shared by all instances: the first constructor creates it bound to that instance's
        /// OnUpdate, and later instances reuse it.
        /// </summary>
        private static TimerEvent _updateTimerEvent;
        private static TimerManager _timerManager;
        /// <summary>
        /// These names match the constants in MicphoneNoti.
        /// </summary>
        private static List<string> _listNotifications = new List<string> { "MicGetClipBytes", "MicGetClipString", "MicStartRecord", "MicStopRecord", "MicPlayRecord", "MicSetLabel" };
        private Micphone _micphone;
        private ButtonEx _btnClose;
        private SoundManager _soundManager;
        private string _labelText;
        private Text _txtLabel;
        private Slider _sliderVol;

        public MicphoneMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
            if (_updateTimerEvent == null)
            {
                _updateTimerEvent = SingletonMono<TimerManager>.Instance.CreateTimer(new Action<double, double>(this.OnUpdate), 0.2f, 0, 0.3f);
            }
            _timerManager = SingletonMono<TimerManager>.Instance;
        }

        private void Close()
        {
            Singleton<TordeZo.UIManager>.Instance.Close(MediatorName, true, null, null, false);
        }

        /// <summary>
        /// Recording is stopped first so the clip that is read is the finished one. When the
        /// conversion returns null, the callback is not called.
        /// </summary>
        private void GetClipBytes(UnityAction<byte[], float> callback)
        {
            if (callback != null)
            {
                _micphone.StopRecord();
                byte[] bytes = AudioUtils.SamplesToBytes(AudioUtils.TrimSilence(_micphone.audioSource.clip, 0f), 2);
                if (bytes != null)
                {
                    callback(bytes, _micphone.length);
                }
            }
        }

        /// <summary>
        /// The Data holds "content" as base64 and "length" from the microphone. With no microphone
        /// or no clip it holds only a length of 0, and if the conversion yields null the callback
        /// is never called.
        /// </summary>
        private void GetClipString(UnityAction<IData> callback)
        {
            if (callback != null)
            {
                Data data = new Data();
                if (_micphone && _micphone.audioSource.clip)
                {
                    _micphone.StopRecord();
                    byte[] bytes = AudioUtils.SamplesToBytes(AudioUtils.TrimSilence(_micphone.audioSource.clip, 0f), 2);
                    if (bytes == null)
                    {
                        return;
                    }
                    data.Set("content", Convert.ToBase64String(bytes));
                    data.Set("length", _micphone.length);
                }
                else
                {
                    data.Set("length", 0);
                }
                callback(data);
            }
        }

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        private void OnUpdate(double time, double lastTime)
        {
            // Volume is doubled for the slider, so 0.25 shows as 0.5.
            _sliderVol.value = _micphone.Volume * 2f;
        }

        public override void Start()
        {
            base.Start();
            Transform panel = ViewObject.transform.Find("Panel");
            _txtLabel = panel.Find("Text").GetComponent<Text>();
            _sliderVol = panel.Find("SliderVol").GetComponent<Slider>();
            _micphone = panel.Find("Micphone").GetComponent<Micphone>();
            // The close button is the ButtonEx on the view root. Its listeners are cleared first
            // so a repeated Start adds Close only once.
            _btnClose = ViewObject.GetComponent<ButtonEx>();
            _btnClose.onClick.RemoveAllListeners();
            _btnClose.onClick.AddListener(new UnityAction(this.Close));
            SetVolUpdateState(true);
            // With no device a toast is shown, but setup continues.
            if (_micphone.deviceCount < 1)
            {
                SingletonMono<PopupManager>.Instance.ShowToast(Singleton<LanguageManager>.Instance.Get("Chat.MicrophoneNotFound"), null, 4f);
            }
            _soundManager = SingletonMono<SoundManager>.Instance;
            if (_soundManager)
            {
                _soundManager.PauseBackSound();
            }
            // Applies any label stored by MicSetLabel before the view was built.
            SetLabel();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            SetVolUpdateState(false);
            if (_micphone != null)
            {
                _micphone.StopRecord();
            }
            _txtLabel = null;
            _sliderVol = null;
            _micphone = null;
        }

        public override void OnEnable()
        {
            base.OnEnable();
            SetVolUpdateState(true);
        }

        public override void OnDisable()
        {
            base.OnDisable();
            SetVolUpdateState(false);
            if (_soundManager)
            {
                _soundManager.PlayBackSound();
            }
        }

        public override void HandleNotification(INotification notification)
        {
            // MicSetLabel is handled in any state so a label can be sent before the panel is
            // shown; every other name needs the panel started and shown.
            if (notification.name == "MicSetLabel")
            {
                SetLabel(notification.body as string);
            }
            else if (isStarted && (state == ViewState.Show))
            {
                string name = notification.name;
                if (name != null)
                {
                    if (name != "MicGetClipBytes")
                    {
                        if (name == "MicGetClipString")
                        {
                            // GameUtils turns the body into a callback, and a null result makes
                            // GetClipString do nothing.
                            GetClipString(GameUtils.AsUnityAction<IData>(notification.body));
                        }
                        else if (name == "MicStartRecord")
                        {
                            _micphone.StartRecord();
                        }
                        else if (name == "MicStopRecord")
                        {
                            _micphone.StopRecord();
                        }
                        else if (name == "MicPlayRecord")
                        {
                            _micphone.PlayRecord();
                        }
                    }
                    else
                    {
                        // The body must be the callback itself; a body of any other type arrives
                        // as null and nothing is done.
                        GetClipBytes(notification.body as UnityAction<byte[], float>);
                    }
                }
            }
        }

        private void SetLabel(string text = null)
        {
            // Null reapplies the stored text, while any other value replaces it, so the text
            // survives until the label component exists.
            if (text == null)
            {
                text = _labelText;
            }
            else
            {
                _labelText = text;
            }
            if (text != null)
            {
                if (_txtLabel != null)
                {
                    _txtLabel.text = Singleton<LanguageManager>.Instance.DealArabic(_labelText, _txtLabel);
                }
            }
        }

        /// <summary>
        /// Static and acts on the shared timer through the manager reference that every constructor
        /// sets.
        /// </summary>
        private static void SetVolUpdateState(bool enabled)
        {
            if (enabled)
            {
                _timerManager.AddTimer(_updateTimerEvent);
            }
            else
            {
                _timerManager.RemoveTimer(_updateTimerEvent);
            }
        }
    }
}

// Stand-in for the Unity engine's UI InputField and its OnValidateInput callback type: a new text shows in textComponent and invokes onValueChanged; the start ends an edit with onEndEdit (the engine is not here).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        public Text textComponent { get; set; }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        private string _text = string.Empty;

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();

        public string text
        {
            get { return _text; }
            set
            {
                value = value ?? string.Empty;
                if (value != _text)
                {
                    _text = value;
                    if (textComponent != null)
                    {
                        textComponent.text = value;
                    }
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// An InputField whose text component is a SpriteText, so sprite tags in what is typed are
    /// shown as sprites.
    /// </summary>
    [AddComponentMenu("UI/Extends/Sprite Input Field", 50)]
    public class SpriteInputField : InputField
    {
        /// <summary>
        /// 图文文本; null when the text component is a plain Text
        /// </summary>
        public SpriteText spriteText
        {
            get { return textComponent as SpriteText; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            onValueChanged.AddListener(OnTextChanged);
        }

        protected override void OnDisable()
        {
            onValueChanged.RemoveListener(OnTextChanged);
            base.OnDisable();
        }

        private void OnTextChanged(string value)
        {
            // The sprites follow at once instead of at SpriteGraphic's next periodic refresh.
            if (spriteText != null)
            {
                spriteText.Refresh();
            }
        }
    }
}

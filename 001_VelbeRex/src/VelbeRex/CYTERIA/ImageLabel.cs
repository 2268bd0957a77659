using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// 图片文字: shows a text as a row of images, one child Image per character, whose sprite is
    /// spritePath formatted with the character ("UI/Number/{0}" shows "12" with UI/Number/1 and
    /// UI/Number/2). The children are laid out by whatever layout group the object has.
    /// </summary>
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public class ImageLabel : BaseMono
    {
        /// <summary>
        /// 图片路径格式, {0} is the character
        /// </summary>
        public string spritePath = "{0}";

        [SerializeField]
        private string _text = string.Empty;

        private readonly List<Image> _images = new List<Image>();

        /// <summary>
        /// 文字
        /// </summary>
        public string text
        {
            get { return _text; }
            set
            {
                _text = value ?? string.Empty;
                Refresh();
            }
        }

        protected override void Start()
        {
            base.Start();
            Refresh();
        }

        /// <summary>
        /// Child images are kept and reused; those beyond the text's length are hidden.
        /// </summary>
        private void Refresh()
        {
            for (int i = 0; i < _text.Length; i++)
            {
                Image image = GetImage(i);
                Singleton<UIManager>.Instance.ShowSprite(image, string.Format(spritePath, _text[i]), true);
            }
            for (int i = _text.Length; i < _images.Count; i++)
            {
                _images[i].gameObject.SetActive(false);
            }
        }

        private Image GetImage(int index)
        {
            while (_images.Count <= index)
            {
                // Image requires a RectTransform, so adding it makes the child a UI object.
                var go = new GameObject("Char" + _images.Count);
                Image image = go.AddComponent<Image>();
                go.transform.SetParent(transform, false);
                _images.Add(image);
            }
            return _images[index];
        }
    }
}

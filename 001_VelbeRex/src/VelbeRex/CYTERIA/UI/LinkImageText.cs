using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// 超链接图文文本: a Text with links, &lt;a href=NAME&gt;words&lt;/a&gt;, and inline images,
    /// &lt;quad name=PATH size=30 width=1 /&gt;. A click on the words of a link raises onHrefClick
    /// and globalOnHrefClick with NAME. Each image is a child Image over the room its quad tag
    /// reserves, filled by asyncActionLoadImage with PATH.
    /// </summary>
    [AddComponentMenu("UI/Extends/Link Image Text", 50)]
    public class LinkImageText : Text, IPointerClickHandler
    {
        public class HrefClickEvent : UnityEvent<string>
        {
        }

        /// <summary>
        /// 图片加载方法: loads the image at the path into the Image; set at start-up
        /// </summary>
        public static Action<Image, string> asyncActionLoadImage;

        /// <summary>
        /// 全局超链接点击事件: raised for a link clicked in any LinkImageText
        /// </summary>
        public static HrefClickEvent globalOnHrefClick;

        /// <summary>
        /// 超链接点击事件
        /// </summary>
        [SerializeField]
        private HrefClickEvent _onHrefClick = new HrefClickEvent();

        public HrefClickEvent onHrefClick
        {
            get { return _onHrefClick; }
            set { _onHrefClick = value; }
        }

        private static readonly Regex HrefRegex =
            new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

        private static readonly Regex ImageRegex =
            new Regex(@"<quad name=(.+?) size=(\d+)(?: width=([\d.]+))? */>", RegexOptions.Singleline);

        /// <summary>
        /// One link: its characters in the shown text and the boxes, one per line, they cover.
        /// </summary>
        private class HrefInfo
        {
            public int startIndex;
            public int endIndex;
            public string name;
            public readonly List<Rect> boxes = new List<Rect>();
        }

        private readonly List<HrefInfo> _hrefInfos = new List<HrefInfo>();
        private readonly List<int> _imageIndexes = new List<int>();
        private readonly List<string> _imagePaths = new List<string>();
        private readonly List<Image> _images = new List<Image>();
        private string _outputText;

        /// <summary>
        /// The shown text is the text without the link tags; the words and quad tags stay.
        /// </summary>
        private string GetOutputText(string source)
        {
            _hrefInfos.Clear();
            if (string.IsNullOrEmpty(source))
                return string.Empty;

            var builder = new StringBuilder();
            int last = 0;
            foreach (Match match in HrefRegex.Matches(source))
            {
                builder.Append(source, last, match.Index - last);
                var href = new HrefInfo();
                href.name = match.Groups[1].Value;
                href.startIndex = builder.Length;
                builder.Append(match.Groups[2].Value);
                href.endIndex = builder.Length;
                _hrefInfos.Add(href);
                last = match.Index + match.Length;
            }
            builder.Append(source, last, source.Length - last);
            return builder.ToString();
        }

        private void ParseImages(string output)
        {
            _imageIndexes.Clear();
            _imagePaths.Clear();
            foreach (Match match in ImageRegex.Matches(output))
            {
                _imageIndexes.Add(match.Index);
                _imagePaths.Add(match.Groups[1].Value);
            }
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            string sourceText = m_Text;
            _outputText = GetOutputText(sourceText);
            ParseImages(_outputText);

            // The generator lays out the shown text; the source text is put back after.
            m_Text = _outputText;
            base.OnPopulateMesh(toFill);
            m_Text = sourceText;

            UIVertex vertex = new UIVertex();
            int vertCount = toFill.currentVertCount;

            UpdateImages(toFill, vertCount, ref vertex);

            for (int i = 0; i < _hrefInfos.Count; i++)
            {
                HrefInfo href = _hrefInfos[i];
                href.boxes.Clear();
                bool hasBox = false;
                Rect box = new Rect();
                for (int c = href.startIndex; c < href.endIndex && c * 4 + 3 < vertCount; c++)
                {
                    Rect glyph = GetGlyphRect(toFill, c * 4, ref vertex);
                    // A glyph that starts left of the box's start begins a new line, so a new box.
                    if (hasBox && glyph.xMin >= box.xMin)
                    {
                        box = Rect.MinMaxRect(Mathf.Min(box.xMin, glyph.xMin), Mathf.Min(box.yMin, glyph.yMin),
                            Mathf.Max(box.xMax, glyph.xMax), Mathf.Max(box.yMax, glyph.yMax));
                    }
                    else
                    {
                        if (hasBox)
                            href.boxes.Add(box);
                        box = glyph;
                        hasBox = true;
                    }
                }
                if (hasBox)
                    href.boxes.Add(box);
            }
        }

        private static Rect GetGlyphRect(VertexHelper toFill, int first, ref UIVertex vertex)
        {
            toFill.PopulateUIVertex(ref vertex, first);
            Vector3 p = vertex.position;
            float xMin = p.x, xMax = p.x, yMin = p.y, yMax = p.y;
            for (int k = 1; k < 4; k++)
            {
                toFill.PopulateUIVertex(ref vertex, first + k);
                p = vertex.position;
                xMin = Mathf.Min(xMin, p.x);
                xMax = Mathf.Max(xMax, p.x);
                yMin = Mathf.Min(yMin, p.y);
                yMax = Mathf.Max(yMax, p.y);
            }
            return Rect.MinMaxRect(xMin, yMin, xMax, yMax);
        }

        /// <summary>
        /// Places one child Image over each quad tag's room, loading its path when it changed; the
        /// glyph of the tag is collapsed so nothing of it shows. Spare children are hidden.
        /// </summary>
        private void UpdateImages(VertexHelper toFill, int vertCount, ref UIVertex vertex)
        {
            int shown = 0;
            for (int i = 0; i < _imageIndexes.Count; i++)
            {
                int first = _imageIndexes[i] * 4;
                if (first + 3 >= vertCount)
                    break;

                Rect glyph = GetGlyphRect(toFill, first, ref vertex);
                toFill.PopulateUIVertex(ref vertex, first);
                Vector3 collapsed = vertex.position;
                for (int k = 0; k < 4; k++)
                {
                    toFill.PopulateUIVertex(ref vertex, first + k);
                    vertex.position = collapsed;
                    toFill.SetUIVertex(vertex, first + k);
                }

                Image image = GetImage(shown);
                RectTransform imageTransform = image.rectTransform;
                imageTransform.sizeDelta = new Vector2(glyph.width, glyph.height);
                imageTransform.localPosition = new Vector3(glyph.center.x, glyph.center.y, 0f);
                image.gameObject.SetActive(true);

                string path = _imagePaths[i];
                if (image.name != path)
                {
                    // The child is named after its path, so an unchanged image is not loaded again.
                    image.name = path;
                    if (asyncActionLoadImage != null)
                        asyncActionLoadImage(image, path);
                }
                shown++;
            }
            for (int i = shown; i < _images.Count; i++)
            {
                if (_images[i] != null)
                    _images[i].gameObject.SetActive(false);
            }
        }

        private Image GetImage(int index)
        {
            while (_images.Count <= index)
            {
                var go = new GameObject(string.Empty);
                Image image = go.AddComponent<Image>();
                image.raycastTarget = false;
                go.transform.SetParent(transform, false);
                _images.Add(image);
            }
            return _images[index];
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            Vector2 localPoint;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position,
                    eventData.pressEventCamera, out localPoint))
                return;

            for (int i = 0; i < _hrefInfos.Count; i++)
            {
                HrefInfo href = _hrefInfos[i];
                for (int j = 0; j < href.boxes.Count; j++)
                {
                    if (href.boxes[j].Contains(localPoint))
                    {
                        _onHrefClick.Invoke(href.name);
                        if (globalOnHrefClick != null)
                            globalOnHrefClick.Invoke(href.name);
                        return;
                    }
                }
            }
        }
    }
}

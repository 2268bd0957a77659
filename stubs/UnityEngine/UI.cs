// Stand-in for the Unity engine's UI: RectTransform, Canvas and the UnityEngine.UI components hold what the code sets (the engine is not here).
namespace UnityEngine
{
    // Placement inside the parent's rect: offsetMin/offsetMax are the lower-left and upper-right
    // corners' distances from the anchors, kept as anchoredPosition, sizeDelta and pivot.
    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        private RectTransform()
        {
        }

        // In local space around the pivot; the size is sizeDelta plus the anchors' share of the
        // parent's rect (of the screen for a root).
        public Rect rect
        {
            get
            {
                Vector2 parentSize = parent is RectTransform p ? new Vector2(p.rect.width, p.rect.height) : new Vector2(Screen.width, Screen.height);
                float w = sizeDelta.x + (anchorMax.x - anchorMin.x) * parentSize.x;
                float h = sizeDelta.y + (anchorMax.y - anchorMin.y) * parentSize.y;
                return new Rect(-pivot.x * w, -pivot.y * h, w, h);
            }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - new Vector2(sizeDelta.x * pivot.x, sizeDelta.y * pivot.y); }
            set
            {
                Vector2 d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += new Vector2(d.x * (1f - pivot.x), d.y * (1f - pivot.y));
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + new Vector2(sizeDelta.x * (1f - pivot.x), sizeDelta.y * (1f - pivot.y)); }
            set
            {
                Vector2 d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += new Vector2(d.x * pivot.x, d.y * pivot.y);
            }
        }

        public delegate void ReapplyDrivenProperties(RectTransform driven);
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
    }

    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperCenter = 1,
        UpperRight = 2,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        LowerLeft = 6,
        LowerCenter = 7,
        LowerRight = 8
    }

    public struct UILineInfo
    {
        public int startCharIdx;
    }

    // No fonts here: a line is what lies between line breaks.
    public sealed class TextGenerator
    {
        internal string text = string.Empty;

        public UILineInfo[] GetLinesArray()
        {
            string[] lines = text.Split('\n');
            var infos = new UILineInfo[lines.Length];
            for (int i = 1; i < lines.Length; i++)
            {
                infos[i].startCharIdx = infos[i - 1].startCharIdx + lines[i - 1].Length + 1;
            }
            return infos;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnRectTransformDimensionsChange()
        {
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public GameObject pointerPress { get; set; }
        public Camera pressEventCamera { get; set; }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public virtual Material material { get; set; }
        public bool raycastTarget { get; set; } = true;

        protected static Texture2D s_WhiteTexture
        {
            get { return Texture2D.whiteTexture; }
        }

        public virtual Texture mainTexture
        {
            get { return s_WhiteTexture; }
        }

        // Nothing is drawn: no material to rebuild.
        protected virtual void UpdateMaterial()
        {
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public CanvasRenderer canvasRenderer
        {
            get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); }
        }

        // The mesh is built again at once: there is no canvas to wait for.
        public virtual void SetVerticesDirty()
        {
            // The filled VertexHelper is dropped and never reaches canvasRenderer, unlike Unity,
            // which sets the built mesh on the CanvasRenderer.
            OnPopulateMesh(new VertexHelper());
        }

        /// <summary>
        /// Empty, unlike Unity, whose base Graphic fills one quad of its color over the rect; so a
        /// plain Graphic adds no vertices here.
        /// </summary>
        protected virtual void OnPopulateMesh(VertexHelper toFill)
        {
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        [SerializeField]
        protected string m_Text = string.Empty;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                // Rebuilds even when the text is unchanged, unlike Unity, which returns early for
                // an equal value.
                m_Text = value ?? string.Empty;
                SetVerticesDirty();
            }
        }
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; } = 14;

        // No fonts here: each character is half the font size wide.
        public virtual float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in (text ?? string.Empty).Split('\n'))
                {
                    longest = System.Math.Max(longest, line.Length);
                }
                return longest * fontSize * 0.5f;
            }
        }

        // No fonts here: a quad of four vertices per character, each half the font size wide, on
        // lines fontSize apart.
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // Alignment and the rect are ignored: quads run right and down from the origin, unlike
            // Unity, which places lines by alignment.
            float w = fontSize * 0.5f, x = 0f, y = 0f;
            foreach (char c in m_Text ?? string.Empty)
            {
                if (c == '\n')
                {
                    x = 0f;
                    y -= fontSize;
                    continue;
                }
                toFill.AddQuad(new Vector3(x, y + fontSize), new Vector3(x + w, y + fontSize), new Vector3(x + w, y), new Vector3(x, y));
                x += w;
            }
        }

        public TextGenerator cachedTextGenerator
        {
            get { return new TextGenerator { text = text ?? string.Empty }; }
        }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }

        // The sprite's size in pixels.
        public virtual void SetNativeSize()
        {
            // Anchors are left as they are and the size is not divided by pixelsPerUnit, unlike
            // Unity, which sets anchorMax to anchorMin first.
            if (sprite != null && sprite.rect.width > 0f)
            {
                ((RectTransform)transform).sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
            }
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    // A new value, clamped to min..max, invokes onValueChanged.
    [RequireComponent(typeof(RectTransform))]
    public class Slider : Selectable
    {
        [System.Serializable]
        public class SliderEvent : UnityEngine.Events.UnityEvent<float>
        {
        }

        private float _value;

        /// <summary>
        /// Changing minValue or maxValue does not clamp value again here, unlike Unity, which
        /// re-sets it and may invoke onValueChanged.
        /// </summary>
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        public float value
        {
            get { return _value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v != _value)
                {
                    _value = v;
                    onValueChanged.Invoke(v);
                }
            }
        }
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : UnityEngine.EventSystems.UIBehaviour
    {
    }
}

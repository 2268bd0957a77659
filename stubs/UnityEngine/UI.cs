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
    }

    public class PointerEventData : BaseEventData
    {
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
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = string.Empty;
        public TextAnchor alignment { get; set; }

        public TextGenerator cachedTextGenerator
        {
            get { return new TextGenerator { text = text ?? string.Empty }; }
        }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Slider : UnityEngine.EventSystems.UIBehaviour
    {
        private float _value;

        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;

        public float value
        {
            get { return _value; }
            set { _value = Mathf.Clamp(value, minValue, maxValue); }
        }
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : UnityEngine.EventSystems.UIBehaviour
    {
    }
}

// Stand-in for the Unity engine's UI ContentSizeFitter: after the frame's updates it sizes its rect to the preferred size of what it holds (the engine is not here).
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UnityEngine.EventSystems.UIBehaviour
    {
        public enum FitMode
        {
            Unconstrained = 0,
            MinSize = 1,
            PreferredSize = 2
        }

        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }

        // The layout pass of the frame: a text's width and lines (fontSize apart), or a layout
        // group's height.
        protected virtual void LateUpdate()
        {
            var rt = (RectTransform)transform;
            Text text = GetComponent<Text>();
            LayoutGroup group = GetComponent<LayoutGroup>();
            Vector2 size = rt.sizeDelta;
            if (horizontalFit != FitMode.Unconstrained && text != null)
            {
                size.x = text.preferredWidth;
            }
            if (verticalFit != FitMode.Unconstrained && (text != null || group != null))
            {
                size.y = text != null ? text.text.Split('\n').Length * text.fontSize : group.preferredHeight;
            }
            rt.sizeDelta = size;
        }
    }
}

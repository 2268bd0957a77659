// Stand-in for the Unity engine's UI layout and canvas helpers (layout groups, LayoutElement, CanvasGroup, CanvasScaler, CanvasRenderer): they hold their values (the engine is not here).
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class CanvasRenderer : Component
    {
        public Mesh mesh { get; private set; }

        public void SetMesh(Mesh mesh)
        {
            this.mesh = mesh;
        }
    }
}

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        // The children that take part in the layout: active, not ignoring it.
        protected System.Collections.Generic.List<RectTransform> rectChildren
        {
            get
            {
                var list = new System.Collections.Generic.List<RectTransform>();
                foreach (Transform t in transform.children)
                {
                    LayoutElement e = t.GetComponent<LayoutElement>();
                    if (t is RectTransform r && t.gameObject.activeInHierarchy && (e == null || !e.ignoreLayout))
                    {
                        list.Add(r);
                    }
                }
                return list;
            }
        }

        // The tallest child.
        public virtual float preferredHeight
        {
            get
            {
                float h = 0f;
                rectChildren.ForEach(r => h = Mathf.Max(h, r.rect.height));
                return h;
            }
        }
    }

    // The children one above the other.
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public float spacing { get; set; }

        public override float preferredHeight
        {
            get
            {
                // Sums the children's current rect heights with no padding, unlike Unity, which
                // adds padding and uses each child's preferred height.
                var children = rectChildren;
                float h = spacing * Mathf.Max(0, children.Count - 1);
                children.ForEach(r => h += r.rect.height);
                return h;
            }
        }
    }

    public class LayoutElement : UIBehaviour
    {
        public bool ignoreLayout { get; set; }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode
        {
            ConstantPixelSize = 0,
            ScaleWithScreenSize = 1,
            ConstantPhysicalSize = 2
        }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
    }
}

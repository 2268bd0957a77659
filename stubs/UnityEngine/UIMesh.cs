// Stand-in for the Unity engine's UI mesh building, VertexHelper and UIVertex (the engine is not here).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        private readonly List<UIVertex> _vertices = new List<UIVertex>();

        public int currentVertCount
        {
            get { return _vertices.Count; }
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i)
        {
            vertex = _vertices[i];
        }

        public void SetUIVertex(UIVertex vertex, int i)
        {
            _vertices[i] = vertex;
        }

        internal void AddQuad(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
        {
            _vertices.Add(new UIVertex { position = a });
            _vertices.Add(new UIVertex { position = b });
            _vertices.Add(new UIVertex { position = c });
            _vertices.Add(new UIVertex { position = d });
        }
    }

    public static class RectTransformUtility
    {
        // The screen point in the rect's own space: the rect's world position is its centre.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 p = rect.position;
            localPoint = new Vector2(screenPoint.x - p.x, screenPoint.y - p.y);
            return true;
        }
    }
}

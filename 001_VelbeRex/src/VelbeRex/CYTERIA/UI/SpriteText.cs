using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// 图文混排文本: a Text with inline sprites written as Unity quad tags,
    /// &lt;quad name=smile size=30 width=1 /&gt;. The text keeps the room the tag reserves, and the
    /// sprites are drawn there by its SpriteGraphic (a sibling over the same rect), from the
    /// SpriteGraphic's SpriteAsset: by index or by id, after its indexType.
    /// </summary>
    [AddComponentMenu("UI/Extends/Sprite Text", 50)]
    public class SpriteText : Text
    {
        private static readonly Regex SpriteTagRegex =
            new Regex(@"<quad name=(.+?) size=(\d+)(?: width=([\d.]+))? */>", RegexOptions.Singleline);

        /// <summary>
        /// One quad tag: where it starts in the text and the sprite it names.
        /// </summary>
        private struct SpriteTag
        {
            public int charIndex;
            public string name;
        }

        private SpriteGraphic _spriteGraphic;
        private readonly List<SpriteTag> _spriteTags = new List<SpriteTag>();
        private string _parsedText;
        private Mesh _spriteMesh;

        /// <summary>
        /// 设置图片绘制对象; SpriteGraphic calls it when it is enabled
        /// </summary>
        public void SetSpriteGraphic(SpriteGraphic spriteGraphic)
        {
            _spriteGraphic = spriteGraphic;
            SetVerticesDirty();
        }

        /// <summary>
        /// 刷新: rebuilds the sprites when the text has changed since they were last built.
        /// SpriteGraphic calls it at most every 0.5 s.
        /// </summary>
        public void Refresh()
        {
            if (_parsedText != text)
            {
                SetVerticesDirty();
            }
        }

        private void ParseTags()
        {
            _parsedText = text;
            _spriteTags.Clear();
            if (string.IsNullOrEmpty(_parsedText))
                return;

            foreach (Match match in SpriteTagRegex.Matches(_parsedText))
            {
                _spriteTags.Add(new SpriteTag { charIndex = match.Index, name = match.Groups[1].Value });
            }
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            ParseTags();
            base.OnPopulateMesh(toFill);

            var vertices = new List<Vector3>();
            var uvs = new List<Vector2>();
            var triangles = new List<int>();
            Texture texture = _spriteGraphic == null ? null : _spriteGraphic.mainTexture;
            UIVertex vertex = new UIVertex();

            for (int i = 0; i < _spriteTags.Count; i++)
            {
                SpriteTag tag = _spriteTags[i];
                // The quad tag's reserved glyph is the 4 vertices at its first character.
                int first = tag.charIndex * 4;
                if (first + 3 >= toFill.currentVertCount)
                    break;

                // The glyph itself is collapsed so nothing of it is drawn under the sprite.
                toFill.PopulateUIVertex(ref vertex, first);
                Vector3 collapsed = vertex.position;
                for (int k = 0; k < 4; k++)
                {
                    toFill.PopulateUIVertex(ref vertex, first + k);
                    Vector3 position = vertex.position;
                    vertex.position = collapsed;
                    toFill.SetUIVertex(vertex, first + k);
                    vertices.Add(position);
                }

                Sprite sprite = GetSprite(tag.name);
                if (sprite == null || texture == null || texture.width == 0 || texture.height == 0)
                {
                    // No sprite: an empty quad keeps the triangles aligned.
                    uvs.Add(Vector2.zero);
                    uvs.Add(Vector2.zero);
                    uvs.Add(Vector2.zero);
                    uvs.Add(Vector2.zero);
                }
                else
                {
                    Rect r = sprite.textureRect;
                    float w = texture.width;
                    float h = texture.height;
                    // Text glyph vertices run top-left, top-right, bottom-right, bottom-left.
                    uvs.Add(new Vector2(r.xMin / w, r.yMax / h));
                    uvs.Add(new Vector2(r.xMax / w, r.yMax / h));
                    uvs.Add(new Vector2(r.xMax / w, r.yMin / h));
                    uvs.Add(new Vector2(r.xMin / w, r.yMin / h));
                }

                int start = vertices.Count - 4;
                triangles.Add(start);
                triangles.Add(start + 1);
                triangles.Add(start + 2);
                triangles.Add(start + 2);
                triangles.Add(start + 3);
                triangles.Add(start);
            }

            UpdateSpriteMesh(vertices, uvs, triangles);
        }

        private Sprite GetSprite(string name)
        {
            if (_spriteGraphic == null || _spriteGraphic.spriteAsset == null)
                return null;

            SpriteAsset asset = _spriteGraphic.spriteAsset;
            if (_spriteGraphic.indexType == SpriteGraphic.IndexType.ByIndex)
            {
                int index;
                return int.TryParse(name, out index) ? asset.GetSprite(index) : null;
            }
            return asset.GetSpriteById(name);
        }

        private void UpdateSpriteMesh(List<Vector3> vertices, List<Vector2> uvs, List<int> triangles)
        {
            if (_spriteGraphic == null)
                return;

            if (_spriteMesh == null)
            {
                _spriteMesh = new Mesh();
            }
            _spriteMesh.Clear();
            _spriteMesh.vertices = vertices.ToArray();
            _spriteMesh.uv = uvs.ToArray();
            _spriteMesh.triangles = triangles.ToArray();

            _spriteGraphic.canvasRenderer.SetMesh(_spriteMesh);
            _spriteGraphic.UpdateMaterial();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_spriteMesh != null)
            {
                Destroy(_spriteMesh);
                _spriteMesh = null;
            }
        }
    }
}

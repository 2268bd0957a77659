// Stand-in for the Unity engine's meshes and renderers (Mesh, CombineInstance, MeshFilter, Renderer, MeshRenderer, SkinnedMeshRenderer): they hold their values, nothing is drawn (the engine is not here).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        private List<int[]> submeshes = new List<int[]> { new int[0] };

        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            uv = new Vector2[0];
            submeshes = new List<int[]> { new int[0] };
        }

        public int subMeshCount
        {
            get { return submeshes.Count; }
        }

        // All submeshes' triangles (vertex indices, three a triangle).
        public int[] triangles
        {
            get
            {
                var all = new List<int>();
                submeshes.ForEach(all.AddRange);
                return all.ToArray();
            }
            set { submeshes = new List<int[]> { value ?? new int[0] }; }
        }

        // The meshes' vertices, each through its transform, one after the other; with
        // mergeSubMeshes false each source mesh becomes one submesh.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes)
        {
            var verts = new List<Vector3>();
            var subs = new List<int[]>();
            var merged = new List<int>();
            foreach (CombineInstance c in combine)
            {
                if (c.mesh == null)
                {
                    continue;
                }
                int offset = verts.Count;
                foreach (Vector3 v in c.mesh.vertices)
                {
                    verts.Add(c.transform.MultiplyPoint3x4(v));
                }
                int[] tris = System.Array.ConvertAll(c.mesh.triangles, i => i + offset);
                if (mergeSubMeshes)
                {
                    merged.AddRange(tris);
                }
                else
                {
                    subs.Add(tris);
                }
            }
            vertices = verts.ToArray();
            submeshes = mergeSubMeshes || subs.Count == 0 ? new List<int[]> { merged.ToArray() } : subs;
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get { return sharedMesh; }
            set { sharedMesh = value; }
        }
    }

    public class Renderer : Component
    {
        private Material[] _materials = new Material[0];

        public bool enabled { get; set; } = true;

        public Material[] sharedMaterials
        {
            get { return (Material[])_materials.Clone(); }
            set { _materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material[] materials
        {
            get { return sharedMaterials; }
            set { sharedMaterials = value; }
        }

        public Material sharedMaterial
        {
            get { return _materials.Length > 0 ? _materials[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }
    }

    public sealed class MeshRenderer : Renderer
    {
    }

    public sealed class SkinnedMeshRenderer : Renderer
    {
    }
}

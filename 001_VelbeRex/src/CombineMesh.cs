/*
 * Merges the meshes of this object and its children into one mesh at start-up. Each source mesh
 * becomes its own submesh with its renderer's material, and the source renderers are switched off.
 * The result is shown by this object's own renderer and, if one is present, its mesh collider.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
public class CombineMesh : MonoBehaviour
{
    private void Start()
    {
        MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
        CombineInstance[] combines = new CombineInstance[filters.Length];
        Material[] materials = new Material[filters.Length];

        Matrix4x4 worldToLocal = transform.worldToLocalMatrix;
        for (int i = 0; i < filters.Length; i++)
        {
            MeshFilter filter = filters[i];
            MeshRenderer renderer = filters[i].GetComponent<MeshRenderer>();
            if (renderer == null)
            {
                continue;
            }
            combines[i].mesh = filter.sharedMesh;
            // The child's local-to-world matrix is followed by this object's world-to-local
            // matrix, so the vertices land in the local space where the combined mesh is drawn.
            combines[i].transform = worldToLocal * filter.transform.localToWorldMatrix;
            renderer.enabled = false;
            materials[i] = renderer.sharedMaterial;
        }

        MeshFilter attachedFilter = GetComponent<MeshFilter>();
        Mesh combinedMesh = new Mesh();
        combinedMesh.name = "Combined";
        attachedFilter.mesh = combinedMesh;
        // Passing false keeps one submesh per entry, so submesh i pairs with materials[i].
        combinedMesh.CombineMeshes(combines, false);

        MeshRenderer attachedRenderer = GetComponent<MeshRenderer>();
        attachedRenderer.sharedMaterials = materials;
        attachedRenderer.enabled = true;

        MeshCollider attachedCollider = GetComponent<MeshCollider>();
        if (attachedCollider != null)
        {
            attachedCollider.sharedMesh = combinedMesh;
        }
    }
}

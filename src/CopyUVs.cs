using UnityEngine;

public class CopyUVs : MonoBehaviour
{
    public MeshFilter sourceMeshFilter;  // Component from your 3D Body Scan model
    public SkinnedMeshRenderer targetSkinnedMeshRenderer; // SkinnedMeshRenderer from Paper Doll

    void Start()
    {
        if (sourceMeshFilter != null && targetSkinnedMeshRenderer != null)
        {
            // Reading .mesh makes a per-object copy of the source, but sharedMesh is the mesh
            // asset itself, so every renderer using it sees the new UVs.
            CopyMeshUVs(sourceMeshFilter.mesh, targetSkinnedMeshRenderer.sharedMesh);
        }
    }

    private void CopyMeshUVs(Mesh sourceMesh, Mesh targetMesh)
    {
        // Ensure both meshes have the same vertex count
        if (sourceMesh.vertexCount != targetMesh.vertexCount)
        {
            // Mismatched counts leave the target UVs untouched.
            Debug.LogError("Source and target meshes must have the same vertex count to copy UVs.");
            return;
        }

        // Copy UVs
        Vector2[] sourceUVs = sourceMesh.uv;
        targetMesh.uv = sourceUVs;

        // Update target SkinnedMeshRenderer's mesh with the new UVs
        targetSkinnedMeshRenderer.sharedMesh = targetMesh;
    }
}

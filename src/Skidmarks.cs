/*
 * Keeps a ring of up to 32 skid-mark sections and rebuilds one mesh from them. Each section is a
 * point with left and right edge positions. Callers chain sections into strips by passing back the
 * number AddSkidMark returned for the previous section. That number is a running count, and the
 * ring maps it to a slot modulo maxMarks. LateUpdate rebuilds the whole mesh only on frames after
 * a mark was added, emitting one quad per section that links to a predecessor still in range. A
 * MeshFilter must be on the same object.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour
{

    private int indexShift;

    /// <summary>
    /// Size of the ring. Once more marks than this are added, the oldest slots are reused: for
    /// example, mark number 35 lands in slot 3.
    /// </summary>
    private int maxMarks = 32;

    private int numMarks;

    private float markWidth = 0.275f;

    /// <summary>
    /// Lifts each point along the surface normal so the mark sits just above the ground.
    /// </summary>
    private float groundOffset = 0.02f;

    private float minDistance = 0.1f;

    private Skidmarks.markSection[] skidmarks;

    /// <summary>
    /// Set by AddSkidMark and cleared by LateUpdate, so the mesh is rebuilt at most once per frame
    /// and only when something changed.
    /// </summary>
    private bool updated;

    private void Awake()
    {
        skidmarks = new Skidmarks.markSection[maxMarks];
        for (int i = 0; i < maxMarks; i++)
        {
            skidmarks[i] = new Skidmarks.markSection();
        }
        // A mesh is created when the filter has none, so LateUpdate can always clear and refill
        // it.
        if (GetComponent<MeshFilter>().mesh == null)
        {
            GetComponent<MeshFilter>().mesh = new Mesh();
        }
    }

    /// <summary>
    /// Intensity is capped at 1; a negative intensity adds nothing and returns -1. A lastIndex of
    /// -1 starts a new strip, so that return value can be passed straight back.
    /// </summary>
    public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
    {
        if (intensity > 1f)
        {
            intensity = 1f;
        }
        if (intensity < 0f)
        {
            return -1;
        }
        // The slot is chosen from the running count, so when the ring is full this overwrites the
        // oldest section in place.
        Skidmarks.markSection mark = skidmarks[numMarks % maxMarks];
        mark.pos = pos + normal * groundOffset;
        mark.normal = normal;
        mark.intensity = intensity;
        mark.lastIndex = lastIndex;
        if (lastIndex != -1)
        {
            Skidmarks.markSection lastMark = skidmarks[lastIndex % maxMarks];
            Vector3 wanted = mark.pos - lastMark.pos;
            // The edge direction is perpendicular to both the travel direction and the normal. If
            // the two positions coincide, the normalized zero vector is zero and both edges
            // collapse onto the centre.
            Vector3 wide = Vector3.Cross(wanted, normal).normalized;
            mark.posl = mark.pos + wide * markWidth * 0.5f;
            mark.posr = mark.pos - wide * markWidth * 0.5f;
            mark.tangent = new Vector4(wide.x, wide.y, wide.z, 1);
            // A section that began a strip had no edges of its own, so it receives the same
            // tangent and edge points as this one, giving the first quad defined corners.
            if (lastMark.lastIndex == -1)
            {
                lastMark.tangent = mark.tangent;
                lastMark.posl = mark.pos + wide * markWidth * 0.5f;
                lastMark.posr = mark.pos - wide * markWidth * 0.5f;
            }
        }
        numMarks++;
        updated = true;
        // Returns the running count of this mark, not its slot; callers pass it back as lastIndex.
        return numMarks - 1;
    }

    private void LateUpdate()
    {
        if (!updated)
        {
            return;
        }
        updated = false;
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        mesh.Clear();
        int quadCount = 0;
        int l = 0;
        // A counting pass sizes the arrays exactly. Predecessors numbered at or below numMarks -
        // maxMarks are treated as expired. With 40 marks, only links to marks 9 and up count;
        // below 32 marks, the threshold is negative and any link counts.
        for (l = 0; l < numMarks && l < maxMarks; l++)
        {
            if (skidmarks[l].lastIndex != -1 && skidmarks[l].lastIndex > numMarks - maxMarks)
            {
                quadCount++;
            }
        }
        Vector3[] vertices = new Vector3[quadCount * 4];
        Vector3[] normals = new Vector3[quadCount * 4];
        Vector4[] tangents = new Vector4[quadCount * 4];
        Color[] colors = new Color[quadCount * 4];
        Vector2[] uvs = new Vector2[quadCount * 4];
        int[] triangles = new int[quadCount * 6];
        quadCount = 0;
        // This pass must use exactly the same condition as the counting pass, or the writes would
        // not match the array sizes.
        for (l = 0; l < numMarks && l < maxMarks; l++)
        {
            if (skidmarks[l].lastIndex != -1 && skidmarks[l].lastIndex > numMarks - maxMarks)
            {
                Skidmarks.markSection mark = skidmarks[l];
                Skidmarks.markSection lastMark = skidmarks[mark.lastIndex % maxMarks];
                // Quad corners are the previous section's left and right points, then this
                // section's. V runs from 0 at the previous section to 1 at this one.
                vertices[quadCount * 4] = lastMark.posl;
                vertices[quadCount * 4 + 1] = lastMark.posr;
                vertices[quadCount * 4 + 2] = mark.posl;
                vertices[quadCount * 4 + 3] = mark.posr;
                normals[quadCount * 4] = lastMark.normal;
                normals[quadCount * 4 + 1] = lastMark.normal;
                normals[quadCount * 4 + 2] = mark.normal;
                normals[quadCount * 4 + 3] = mark.normal;
                tangents[quadCount * 4] = lastMark.tangent;
                tangents[quadCount * 4 + 1] = lastMark.tangent;
                tangents[quadCount * 4 + 2] = mark.tangent;
                tangents[quadCount * 4 + 3] = mark.tangent;
                // Only the alpha carries intensity, so a strip can fade along its length between
                // sections.
                colors[quadCount * 4] = new Color(0, 0, 0, lastMark.intensity);
                colors[quadCount * 4 + 1] = new Color(0, 0, 0, lastMark.intensity);
                colors[quadCount * 4 + 2] = new Color(0, 0, 0, mark.intensity);
                colors[quadCount * 4 + 3] = new Color(0, 0, 0, mark.intensity);
                uvs[quadCount * 4] = new Vector2(0, 0);
                uvs[quadCount * 4 + 1] = new Vector2(1, 0);
                uvs[quadCount * 4 + 2] = new Vector2(0, 1);
                uvs[quadCount * 4 + 3] = new Vector2(1, 1);
                // Relative to the quad's first vertex, these form triangles (0,2,1) and (2,3,1);
                // that winding decides which face is visible.
                triangles[quadCount * 6] = quadCount * 4;
                triangles[quadCount * 6 + 2] = quadCount * 4 + 1;
                triangles[quadCount * 6 + 1] = quadCount * 4 + 2;
                triangles[quadCount * 6 + 3] = quadCount * 4 + 2;
                triangles[quadCount * 6 + 5] = quadCount * 4 + 1;
                triangles[quadCount * 6 + 4] = quadCount * 4 + 3;
                quadCount++;
            }
        }
        // Vertices are assigned before triangles because Unity rejects triangle indices beyond the
        // current vertex count. The earlier Clear lets a smaller vertex array replace a larger
        // one.
        mesh.vertices = vertices;
        mesh.normals = normals;
        mesh.tangents = tangents;
        mesh.triangles = triangles;
        mesh.colors = colors;
        mesh.uv = uvs;
    }

    /// <summary>
    /// A class rather than a struct, so edits made through the local variables mark and lastMark
    /// change the ring entries themselves.
    /// </summary>
    private class markSection
    {
        public Vector3 pos = Vector3.zero;

        public Vector3 normal = Vector3.zero;

        public Vector4 tangent = Vector4.zero;

        public Vector3 posl = Vector3.zero;

        public Vector3 posr = Vector3.zero;

        public float intensity;

        /// <summary>
        /// Running count of the previous section in the strip, or -1 when this section starts one.
        /// </summary>
        public int lastIndex;
    }
}

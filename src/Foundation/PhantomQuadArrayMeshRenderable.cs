using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A fixed batch of textured quads built once into one mesh on its own GameObject, kept by id in
    /// GameRenderer's cache and drawn through it. Quad corners are in ScreenSize units, y down, in
    /// the order top-left, top-right, bottom-right, bottom-left.
    /// </summary>
    public class PhantomQuadArrayMeshRenderable : IPhantomRenderable
    {
        private GameObject m_gameObject;

        private PhantomQuadArrayMeshRenderable(string id, Texture2D texture, Vector2[][] quads, Vector2[][] uvs, Color32 color, Vector2 screenSize, Vector2? center)
        {
            Id = id;
            Texture = texture;
            ScreenSize = screenSize;
            Material = PhantomMaterialManager.Instance[texture, color, null];
            m_gameObject = new GameObject("Quad Array " + id);

            // The vertices are kept around the centre, so the transform sits there and rotation and
            // scale act about it. y is negated for the y-up world.
            Vector2 c = center ?? Vector2.zero;
            Transform.localPosition = new Vector3(c.x, -c.y, 0.0f);

            Vector3[] vertices = new Vector3[quads.Length * 4];
            Vector2[] meshUVs = new Vector2[quads.Length * 4];
            Color32[] colors = new Color32[quads.Length * 4];
            int[] triangles = new int[quads.Length * 6];

            for (int q = 0; q < quads.Length; ++q)
            {
                for (int k = 0; k < 4; ++k)
                {
                    vertices[q * 4 + k] = new Vector3(quads[q][k].x - c.x, c.y - quads[q][k].y, 0.0f);
                    meshUVs[q * 4 + k] = uvs[q][k];
                    colors[q * 4 + k] = color;
                }

                // Two triangles per quad: top-left, top-right, bottom-right and top-left,
                // bottom-right, bottom-left.
                triangles[q * 6 + 0] = q * 4 + 0;
                triangles[q * 6 + 1] = q * 4 + 1;
                triangles[q * 6 + 2] = q * 4 + 2;
                triangles[q * 6 + 3] = q * 4 + 0;
                triangles[q * 6 + 4] = q * 4 + 2;
                triangles[q * 6 + 5] = q * 4 + 3;
            }

            Mesh = new Mesh();
            Mesh.name = id;
            Mesh.vertices = vertices;
            Mesh.uv = meshUVs;
            Mesh.colors32 = colors;
            Mesh.triangles = triangles;
        }

        public string Id { get; private set; }
        public Texture2D Texture { get; private set; }
        public Mesh Mesh { get; private set; }
        public Material Material { get; private set; }

        public GameObject GameObject
        {
            get { return m_gameObject; }
        }

        public Transform Transform
        {
            get { return m_gameObject.transform; }
        }

        public bool Visible { get; set; }
        public Vector2 ScreenSize { get; private set; }
        public GameRenderer.ScreenSettings.SubRegion SubRegionSettings { get; set; }

        public void Draw(Vector2? pos, RenderTransform rt)
        {
            DrawUtils.GetGameRenderer().Draw(this, pos, rt);
        }

        /// <summary>
        /// One UV rect per quad, in texture space (v up): its top edge goes to the quad's top
        /// corners.
        /// </summary>
        public static PhantomQuadArrayMeshRenderable CreateQuadArrayMeshRenderable(string id, Texture2D texture, Vector2[][] quads, Rect[] uvRects, Color32 color, Vector2 screenSize, Vector2? center)
        {
            Vector2[][] uvs = new Vector2[uvRects.Length][];
            for (int i = 0; i < uvRects.Length; ++i)
            {
                Rect r = uvRects[i];
                uvs[i] = new Vector2[]
                {
                    new Vector2(r.xMin, r.yMax),
                    new Vector2(r.xMax, r.yMax),
                    new Vector2(r.xMax, r.yMin),
                    new Vector2(r.xMin, r.yMin)
                };
            }

            return CreateQuadArrayMeshRenderable(id, texture, quads, uvs, color, screenSize, center);
        }

        /// <summary>
        /// Four UVs per quad, in the same corner order as the quad.
        /// </summary>
        public static PhantomQuadArrayMeshRenderable CreateQuadArrayMeshRenderable(string id, Texture2D texture, Vector2[][] quads, Vector2[][] uvs, Color32 color, Vector2 screenSize, Vector2? center)
        {
            return new PhantomQuadArrayMeshRenderable(id, texture, quads, uvs, color, screenSize, center);
        }
    }
}

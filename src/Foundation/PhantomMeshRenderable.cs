/*
 * Keeps a mesh and a renderer on its own GameObject and draws them through the GameRenderer.
 * Changing Shader or Color sets Rebatch, and subclasses set Rebuild. Draw and PostDraw both call
 * Prepare first, so the material and mesh are up to date before GameRenderer gets the object.
 * Update clears Visible every frame.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A renderable that owns a mesh and a renderer on its own GameObject. Setting Rebatch asks for
    /// the material again (texture, colour, shader), setting Rebuild for the mesh; both are done
    /// before the next draw. It counts as not visible each frame until it is drawn again.
    /// </summary>
    public class PhantomMeshRenderable : MonoBehaviour, IPhantomRenderable
    {
        /// <summary>
        /// Opaque white by default, so the first material is untinted.
        /// </summary>
        private Color32 m_color = new Color32(255, 255, 255, 255);
        private Shader m_shader;

        public Mesh Mesh { get; private set; }
        public Renderer Renderer { get; private set; }
        public bool Rebuild { get; set; }
        public bool Rebatch { get; set; }
        public Vector2 Pivot { get; set; }
        public Vector2 ScreenSize { get; set; }
        public GameRenderer.ScreenSettings.SubRegion SubRegionSettings { get; set; }

        /// <summary>
        /// Null here; subclasses supply it. It is part of the material key, so a subclass that
        /// changes its texture must set Rebatch or the old material stays.
        /// </summary>
        protected virtual Texture2D Texture
        {
            get { return null; }
        }

        public Shader Shader
        {
            get { return m_shader; }
            set { m_shader = value; Rebatch = true; }
        }

        public Color32 Color
        {
            get { return m_color; }
            set { m_color = value; Rebatch = true; }
        }

        public GameObject GameObject
        {
            get { return gameObject; }
        }

        public Transform Transform
        {
            get { return transform; }
        }

        public bool Visible
        {
            get { return Renderer.enabled; }
            set { Renderer.enabled = value; }
        }

        protected virtual void Awake()
        {
            Initialize();
        }

        protected virtual void Initialize()
        {
            Mesh = new Mesh();
            Renderer = gameObject.AddComponent<Renderer>();
            ScreenSize = new Vector2(1280f, 720f);
            // Without this, Renderer would have no material until Shader or Color was first set.
            Rebatch = true;
        }

        protected virtual void DoRebatch()
        {
            // The material is shared by every renderable with the same texture, colour and shader,
            // so editing it changes all of them.
            Renderer.sharedMaterial = PhantomMaterialManager.Instance[Texture, Color, Shader];
            Rebatch = false;
        }

        protected virtual void DoRebuild()
        {
            // Only clears the flag; subclasses fill Mesh, then call this.
            Rebuild = false;
        }

        protected virtual void Update()
        {
            Visible = false;
        }

        private void Prepare()
        {
            if (Rebatch)
            {
                DoRebatch();
            }
            if (Rebuild)
            {
                DoRebuild();
            }
        }

        public virtual void Draw(Vector2? pos, RenderTransform rt)
        {
            Prepare();
            DrawUtils.GetGameRenderer().Draw(this, pos, rt);
        }

        public virtual void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
        {
            Prepare();
            DrawUtils.GetGameRenderer().PostDraw(this, pos, rt, newClipRect);
        }
    }
}

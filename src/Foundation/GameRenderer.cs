/*
 * A Unity component that places renderables in a virtual screen space and shows them through a
 * pool of orthographic cameras, one camera per run of draws that share a clip rect and draw
 * region. Each Draw reparents the object under a cached sub-region transform and gives it the next
 * descending z slot. When the clip or region changes, the previous run is flushed: a camera gets a
 * viewport from CalculateClip and a depth range covering just that run's slots. Update resets the
 * counters and disables the cameras each frame, and LateUpdate draws the deferred items and
 * flushes the last run. Static helpers clip quads against a rectangle, carrying UVs with them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace RENNOTIA.Foundation
{
	public class GameRenderer: MonoBehaviour
	{
		/// <summary>
		/// A deferred draw request queued by PostDraw and replayed by DrawPostDrawList in
		/// LateUpdate. A null pos or rt leaves that part of the transform as it is, and a null
		/// clipRect leaves the current clip in place.
		/// </summary>
		private class PostDrawInfo
		{
			public IPhantomRenderable renderable;
			public Vector2? pos;
			public RenderTransform rt;
			public PhantomRect? clipRect;

			public PostDrawInfo(IPhantomRenderable newRenderable, Vector2? newPos, RenderTransform newRt, PhantomRect? newClipRect = null)
			{
				renderable = newRenderable;
				pos = newPos;
				rt = newRt;
				clipRect = newClipRect;
			}
		}

		/// <summary>
		/// The virtual screen: Root is scaled so one unit of Size maps to a fixed share of the
		/// camera's view. Sub-region transforms are created under Root and cached here.
		/// </summary>
		public class ScreenSettings
		{
			private Transform m_root;
			private Vector2 m_size;
			private Vector3 m_scale;
			/// <summary>
			/// Two-level cache keyed first by the normalized region rect and then by the per-axis
			/// scale, so each region and scale pair gets exactly one transform.
			/// </summary>
			private Dictionary<Rect, Dictionary<Vector2, SubRegion>> m_subRegions;

			public ScreenSettings(Transform root, Vector2 size, Vector3 scale)
			{
				Root = root;
				Size = size;
				Scale = scale;
				SubRegions = new Dictionary<Rect, Dictionary<Vector2, SubRegion>>();
			}

			public Transform Root
			{
				get { return m_root; }
				private set { m_root = value; }
			}

			public Vector2 Size
			{
				get { return m_size; }
				private set { m_size = value; }
			}

			public Vector3 Scale
			{
				get { return m_scale; }
				private set { m_scale = value; }
			}

			private Dictionary<Rect, Dictionary<Vector2, SubRegion>> SubRegions
			{
				get { return m_subRegions; }
				set { m_subRegions = value; }
			}

			/// <summary>
			/// Looks up the region, then the scale, and creates only the missing level, so repeated
			/// calls with equal keys return the same SubRegion instance. A new transform is offset
			/// by region times Size in screen units, with y negated so y grows downward from Root's
			/// top-left. For example, region (0.5, 0, 0.5, 1) on a 1280x720 screen sits at local
			/// (640, 0, 0).
			/// </summary>
			internal SubRegion CreateOrGetSubRegion(Rect region, Vector2 scale)
			{
				Dictionary<Vector2, SubRegion> scaleDict = null;
				SubRegion subRegion = null;

				if (!SubRegions.TryGetValue(region, out scaleDict))
				{
					scaleDict = new Dictionary<Vector2, SubRegion>();
					SubRegions.Add(region, scaleDict);
				}

				if (!scaleDict.TryGetValue(scale, out subRegion))
				{
					subRegion = new SubRegion(
						new GameObject("Sub Region " + region.ToString() + " " + scale)
						{
							transform =
							{
								parent = Root,
								localPosition = new Vector3(region.x * Size.x, -region.y * Size.y, 0.0f),
								localRotation = Quaternion.identity,
								localScale = new Vector3(scale.x, scale.y, 1.0f)
							}
						}.transform,
						region,
						scale);

					scaleDict.Add(scale, subRegion);
				}

				return subRegion;
			}

			/// <summary>
			/// One cached child of the screen root. Draw compares instances by reference to decide
			/// whether a renderable must be reparented.
			/// </summary>
			public class SubRegion
			{
				private Transform m_root;
				private Rect m_region;
				private Vector2 m_scale;

				public SubRegion(Transform root, Rect region, Vector2 scale)
				{
					Root = root;
					Region = region;
					Scale = scale;
				}

				public Transform Root
				{
					get { return m_root; }
					private set { m_root = value; }
				}

				public Rect Region
				{
					get { return m_region; }
					private set { m_region = value; }
				}

				public Vector2 Scale
				{
					get { return m_scale; }
					private set { m_scale = value; }
				}
			}
		}

		/// <summary>
		/// Fills a quad array with one UV per vertex (uvs) instead of one UV rect per quad. center
		/// comes in as null and the delegate may set it.
		/// </summary>
		public delegate void CreateQuadArrayAltDelegate(
			object info,
			out Texture2D texture,
			out Vector2[][] quads,
			out Vector2[][] uvs,
			out Color32 color,
			out Vector2 screenSize,
			ref Vector2? center);
		/// <summary>
		/// Fills a quad array using one UV rect per quad. center comes in as null and the delegate
		/// may set it.
		/// </summary>
		public delegate void CreateQuadArrayDelegate(
			object info,
			out Texture2D texture,
			out Vector2[][] quads,
			out Rect[] uvRects,
			out Color32 color,
			out Vector2 screenSize,
			ref Vector2? center);

        /// <summary>
        /// The aspect ratio of this size is what CalculateClip letterboxes or pillarboxes toward.
        /// </summary>
        [SerializeField]
		private Vector2 m_targetScreenSize = new Vector2(1024.0f, 768.0f);
        public Vector2 TargetScreenSize
        {
            get { return m_targetScreenSize; }
            set { m_targetScreenSize = value; }
        }

        /// <summary>
        /// The virtual resolution renderables are laid out in. CreateDefaultScreen maps its shorter
        /// side to 100 units.
        /// </summary>
        [SerializeField]
        private Vector2 m_defaultScreenSize = new Vector2(1280.0f, 720.0f);
        public Vector2 DefaultScreenSize
        {
            get { return m_defaultScreenSize; }
            set { m_defaultScreenSize = value; }
        }

        /// <summary>
        /// Filled by PostDraw during the frame, replayed in LateUpdate before the final camera
        /// flush, and cleared at the start of each Update.
        /// </summary>
        private List<PostDrawInfo> postDrawList = new List<PostDrawInfo>();

        /// <summary>
        /// Static, so every GameRenderer instance shares it. A camera's depth is this value plus
        /// its pool index.
        /// </summary>
        private static int _CameraStartingDrawDepth = 1;
        protected static int CameraStartingDrawDepth
        {
            get { return _CameraStartingDrawDepth; }
            set { _CameraStartingDrawDepth = value; }
        }

        private ScreenSettings m_defaultScreenSettings;
        public ScreenSettings DefaultScreenSettings
        {
            get { return m_defaultScreenSettings; }
            private set { m_defaultScreenSettings = value; }
        }

        /// <summary>
        /// The next z slot to hand out. It starts at -1 each frame and counts down, so later draws
        /// get more negative z.
        /// </summary>
        private int m_currentDrawOrder;
        protected int CurrentDrawOrder
        {
            get { return m_currentDrawOrder; }
            set { m_currentDrawOrder = value; }
        }

        /// <summary>
        /// The z slot where the current run began. PerformCameraDraw only flushes when
        /// CurrentDrawOrder has moved below it.
        /// </summary>
        private int m_startDrawOrder;
        protected int StartDrawOrder
        {
            get { return m_startDrawOrder; }
            set { m_startDrawOrder = value; }
        }

        private List<Camera> m_cameras;
        protected List<Camera> Cameras
        {
            get { return m_cameras; }
            set { m_cameras = value; }
        }

        /// <summary>
        /// How many pooled cameras have been handed out this frame; reset to 0 in Update.
        /// </summary>
        private int m_currentCameraIndex;
        protected int CurrentCameraIndex
        {
            get { return m_currentCameraIndex; }
            set { m_currentCameraIndex = value; }
        }

        private Rect m_clipRect;
        /// <summary>
        /// Write-only setter. Null means the full rect (0, 0, 1, 1). A changed value makes the next
        /// NextDrawIndex flush the pending run.
        /// </summary>
        public Rect? ClipRect
        {
            set
            {
                if (value != CurrentClipRect)
                {
                    if (value == null)
                        CurrentClipRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
                    else
                        CurrentClipRect = (Rect)value;
                }
            }
        }

        public PhantomRect CurrentPhantomClipRect
        {
            get
            {
                return new PhantomRect(
                    m_clipRect.x,
                    m_clipRect.y,
                    m_clipRect.width,
                    m_clipRect.height);
            }
        }

        protected Rect CurrentClipRect
        {
            get { return m_clipRect; }
            set { m_clipRect = value; }
        }

        /// <summary>
        /// The clip rect in force when the last z slot was handed out; NextDrawIndex compares it
        /// with the current one to detect a change.
        /// </summary>
        private Rect m_lastDrawClipRect;
        protected Rect LastDrawClipRect
        {
            get { return m_lastDrawClipRect; }
            set { m_lastDrawClipRect = value; }
        }

        private Rect m_currentDrawRegion;
        /// <summary>
        /// Write-only setter for the normalized area draws are mapped into. Null means the full
        /// rect. A change makes Draw pick a different sub-region and makes the next NextDrawIndex
        /// flush.
        /// </summary>
        public Rect? DrawRegion
        {
            set
            {
                if (value != CurrentDrawRegion)
                {
                    if (value == null)
                        CurrentDrawRegion = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
                    else
                        CurrentDrawRegion = (Rect)value;
                }
            }
        }

        protected Rect CurrentDrawRegion
        {
            get { return m_currentDrawRegion; }
            set { m_currentDrawRegion = value; }
        }

        private Rect m_lastDrawDrawRegion;
        protected Rect LastDrawDrawRegion
        {
            get { return m_lastDrawDrawRegion; }
            set { m_lastDrawDrawRegion = value; }
        }
        
        /// <summary>
        /// Keyed by the caller's id. Once an id is present, its create delegate is never called
        /// again.
        /// </summary>
        private Dictionary<string, PhantomQuadArrayMeshRenderable> m_quadRenderableCache;
        protected Dictionary<string, PhantomQuadArrayMeshRenderable> QuadRenderableCache
        {
            get { return m_quadRenderableCache; }
            set { m_quadRenderableCache = value;; }
        }

        /// <summary>
        /// Fonts registered through AddFont; UnloadUnusedAssets destroys those whose Persist is
        /// false.
        /// </summary>
        private List<PhantomFontAsset> m_fonts;
        protected List<PhantomFontAsset> Fonts
        {
            get { return m_fonts; }
            set { m_fonts = value; }
        }
        
        /// <summary>
        /// UnloadUnusedAssets runs here before Fonts is assigned, so its null check is what lets
        /// this first call skip the font loop.
        /// </summary>
        protected virtual void Awake()
        {
            PhantomMaterialManager.Release();
            UnloadUnusedAssets();
            
            Cameras = new List<Camera>();

            ClipRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            LastDrawClipRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            LastDrawDrawRegion = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            CurrentDrawRegion = new Rect(0.0f, 0.0f, 1.0f, 1.0f);

            // The renderer and every camera parented to it sit at x = 1000 in world space.
            transform.position = new Vector3(1000, 0, 0);

            QuadRenderableCache = new Dictionary<string, PhantomQuadArrayMeshRenderable>();
            Fonts = new List<PhantomFontAsset>();
        }

        /// <summary>
        /// Draw and PerformCameraDraw read DefaultScreenSettings, so they need Start to have run
        /// first.
        /// </summary>
        protected virtual void Start()
        {
            DefaultScreenSettings = CreateDefaultScreen();
        }

        /// <summary>
        /// When PhantomRenderable.OverrideUpdateDraw is set, both this and LateUpdate do nothing,
        /// and no per-frame reset or flush happens.
        /// </summary>
        protected virtual void Update()
        {
            if (PhantomRenderable.OverrideUpdateDraw)
                return;

            // -1 and 0 make the first draw of the frame take slot -1 and leave slot 0 free.
            CurrentDrawOrder = -1;
            StartDrawOrder = 0;
            CurrentCameraIndex = 0;

            ClipRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            LastDrawClipRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            LastDrawDrawRegion = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            CurrentDrawRegion = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            postDrawList.Clear();
            // Every pooled camera is switched off, and PerformCameraDraw enables only those used
            // for runs this frame. Destroyed cameras compare equal to null and are removed; the
            // index is stepped back so the element shifted into place is still checked.
            for (int i = 0; i < Cameras.Count; ++i)
            {
                Camera camera = Cameras[i];
                if (camera != null)
                {
                    camera.enabled = false;
                }
                else
                {
                    Cameras.RemoveAt(i);
                    --i;
                }
            }
        }
        /// <summary>
        /// Replays queued draws after the frame's direct draws, so they take the most negative z
        /// slots and the later, higher-depth cameras. An entry with its own clip rect switches to
        /// it only for that draw and then restores the clip read from DrawUtils.GetGameRenderer()
        /// beforehand.
        /// </summary>
        protected void DrawPostDrawList()
        {
            var gameRect = DrawUtils.GetGameRenderer().CurrentPhantomClipRect;
            foreach (PostDrawInfo draw in postDrawList)
            {
                if (draw.clipRect != null)
                    DrawUtils.SetClipRect(draw.clipRect.Value);
                Draw(draw.renderable, draw.pos, draw.rt);
                if (draw.clipRect != null)
                    DrawUtils.SetClipRect(gameRect);
            }
        }

        /// <summary>
        /// The final PerformCameraDraw flushes the run still open after the last draw, which no
        /// clip or region change would otherwise close.
        /// </summary>
        protected virtual void LateUpdate()
        {
            if (PhantomRenderable.OverrideUpdateDraw)
                return;
            DrawPostDrawList();
            PerformCameraDraw();
        }

        public virtual void OnDestroy()
        {
            Cameras = null;
            PhantomMaterialManager.Release();
            UnloadUnusedAssets();
        }

        /// <summary>
        /// Only fonts added here are considered by UnloadUnusedAssets.
        /// </summary>
        public virtual void AddFont(PhantomFontAsset font)
        {
            Fonts.Add(font);
        }

        public virtual void SetClipRect(PhantomRect r)
        {
            ClipRect = new Rect(r.x, r.y, r.w, r.h);
        }

        public virtual PhantomRect GetClipRect()
        {
            return CurrentPhantomClipRect;
        }

        public virtual void UnSetClipRect()
        {
            ClipRect = null;
        }

        /// <summary>
        /// Consumes a z slot and may flush the current run, just like a Draw.
        /// </summary>
        public virtual int GetNextZPos()
        {
            return NextDrawIndex();
        }

        /// <summary>
        /// Peeks at the slot the next draw would get, without consuming it or flushing.
        /// </summary>
        public virtual int QueryNextZPos()
        {
            return CurrentDrawOrder;
        }
        /// <summary>
        /// The renderable is marked visible now, but its position, z and transform are applied in
        /// LateUpdate.
        /// </summary>
        public virtual void PostDraw(IPhantomRenderable renderable, Vector2? pos, RenderTransform rt, PhantomRect? clipRect)
        {
            postDrawList.Add(new PostDrawInfo(renderable, pos, rt, clipRect));
            renderable.Visible = true;
        }
        /// <summary>
        /// Positions one renderable for this frame. A changed draw region or screen size picks or
        /// creates a different sub-region, the object takes the next z slot, and the optional
        /// position and transform are applied. The z slot decides which camera run it belongs to.
        /// </summary>
        public virtual void Draw(IPhantomRenderable renderable, Vector2? pos, RenderTransform rt)
        {
            // Ratio of the draw region's share of the virtual screen to the renderable's own
            // screen size. For example, the full region with a 1280x720 default and a 1024x768
            // renderable gives (1.25, 0.9375).
            Vector2 scale = new Vector2(
                CurrentDrawRegion.width * DefaultScreenSize.x / renderable.ScreenSize.x,
                CurrentDrawRegion.height * DefaultScreenSize.y / renderable.ScreenSize.y);

            var subRegion = DefaultScreenSettings.CreateOrGetSubRegion(CurrentDrawRegion, scale);

            // Assigning parent in Unity keeps the world position. Saving and restoring the local
            // position and scale keeps the renderable's coordinates relative to the new sub-region
            // instead.
            if (renderable.SubRegionSettings != subRegion)
            {
                renderable.SubRegionSettings = subRegion;
                Vector3 oldLocal = renderable.Transform.localPosition;
                Vector3 oldScale = renderable.Transform.localScale;
                renderable.Transform.parent = renderable.SubRegionSettings.Root;
                renderable.Transform.localPosition = oldLocal;
                renderable.Transform.localScale = oldScale;
            }

            Vector3 localPos = renderable.Transform.localPosition;

            // NextDrawIndex runs before pos is applied, so a clip or region change flushes the
            // previous run before this object's slot is assigned.
            localPos.z = NextDrawIndex();

            if (pos != null)
            {
                localPos.x = ((Vector2)pos).x;
                localPos.y = ((Vector2)pos).y;
            }

            renderable.Transform.localPosition = localPos;

            // The Z Euler angle is replaced with the negated rt.rotate while X and Y are kept.
            // Flips negate the scale, for example xScale 2, globalScale 0.5 and horizFlip give x
            // scale -1.
            if (rt != null)
            {
                Quaternion newRot = renderable.Transform.rotation;
                newRot.eulerAngles = new Vector3(
                    newRot.eulerAngles.x, 
                    newRot.eulerAngles.y, 
                    -rt.rotate);

                renderable.Transform.localRotation = newRot;

                renderable.Transform.localScale = new Vector3(
                    rt.xScale * rt.globalScale * (rt.horizFlip ? -1 : 1),
                    rt.yScale * rt.globalScale * (rt.vertFlip ? -1 : 1),
                    1.0f);
            }

            renderable.Visible = true;
        }
		/// <summary>
		/// On a cache miss the delegate builds the arrays and the result is cached under id even if
		/// it is null. On a hit, info and create are ignored.
		/// </summary>
		public virtual PhantomQuadArrayMeshRenderable GetOrCreateQuadArray(object info, string id, CreateQuadArrayDelegate create)
        {
            PhantomQuadArrayMeshRenderable renderable = null;

            if (!QuadRenderableCache.TryGetValue(id, out renderable))
            {
                Texture2D tex;
                Vector2[][] quads;
                Rect[] uvRects;
                Color32 color;
                Vector2 screenSize;
                Vector2? center = null;

                create(info, out tex, out quads, out uvRects, out color, out screenSize, ref center);

                renderable = PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(id, tex, quads, uvRects, color, screenSize, center);

                QuadRenderableCache.Add(id, renderable);
            }

            return renderable;
        }
		/// <summary>
		/// Unlike the other overload, a result is built and cached only when texture, quads and uvs
		/// are all non-null. Otherwise null is returned and the delegate runs again on the next
		/// call with that id.
		/// </summary>
		public virtual PhantomQuadArrayMeshRenderable GetOrCreateQuadArray(object info, string id, CreateQuadArrayAltDelegate create)
        {
            PhantomQuadArrayMeshRenderable renderable = null;

            if (!QuadRenderableCache.TryGetValue(id, out renderable))
            {
                Texture2D tex;
                Vector2[][] quads;
                Vector2[][] uvs;
                Color32 color;
                Vector2 screenSize;
                Vector2? center = null;

                create(info, out tex, out quads, out uvs, out color, out screenSize, ref center);

                if(tex != null && quads != null && uvs != null)
                {
                    renderable = PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(id, tex, quads, uvs, color, screenSize, center);
                    QuadRenderableCache.Add(id, renderable);
                }
            }

            return renderable;
        }

        /// <summary>
        /// Looks up the manager's material for this texture with white tint and a null third key.
        /// </summary>
        public Material GetModifiedSharedMaterial(Texture2D texture)
        {
            return PhantomMaterialManager.Instance[texture, (Color32)Color.white, null];
        }

        public Material GetAdditiveSharedMaterial(Texture2D texture)
        {
            return PhantomMaterialManager.Instance[texture, (Color32)Color.white, null];
        }

        public void RemoveSharedMaterial(Texture2D obj)
        {
        }

        public void SetGameRenderOffset(float offsetX, float offsetY)
        {

        }

        public void StartRender()
        {

        }

        public void BeginScreenShake(float fShakeDuration, float fShakePct, float fWaitTime)
        {

        }

        public void DrawQuad(PhantomColor color, PhantomRect r)
        {

        }

        public void DrawQuad(PhantomColor color, PhantomPoint topLeft, PhantomPoint topRight, PhantomPoint bottomRight, PhantomPoint bottomLeft)
        {

        }

        /// <summary>
        /// Clips a convex quad against clipRect one edge at a time: left, top, right, bottom. Each
        /// pass walks every edge p1→p2, wrapping from the last vertex to the first, and emits
        /// vertices for the next pass. A point exactly on a boundary counts as outside. The result
        /// is appended to newVerts and newUVs without clearing them, and can have up to eight
        /// vertices, or none when the quad lies entirely outside.
        /// </summary>
        public static void ClipQuad(PhantomPoint topLeft, PhantomPoint topRight, PhantomPoint bottomRight, PhantomPoint bottomLeft, PhantomPoint topLeftUV, PhantomPoint topRightUV, PhantomPoint bottomRightUV, PhantomPoint bottomLeftUV, PhantomRect clipRect, ref PhantomArrayList<PhantomPoint> newVerts, ref PhantomArrayList<PhantomPoint> newUVs)
        {
            const int CASE1 = 1;
            const int CASE2 = 2;
            const int CASE3 = 3;
            const int CASE4 = 4;

            int i;
            int caseNum = 0;
            PhantomPoint p1;
            PhantomPoint p2;
            PhantomPoint uv1;
            PhantomPoint uv2;
            PhantomPoint interPoint;

            var tempVerts = new PhantomArrayList<PhantomPoint>();
            var tempUVs = new PhantomArrayList<PhantomPoint>();
            var verts = new PhantomArrayList<PhantomPoint>();
            var uvs = new PhantomArrayList<PhantomPoint>();

            verts.PushBack(topLeft);
            verts.PushBack(topRight);
            verts.PushBack(bottomRight);
            verts.PushBack(bottomLeft);

            uvs.PushBack(topLeftUV);
            uvs.PushBack(topRightUV);
            uvs.PushBack(bottomRightUV);
            uvs.PushBack(bottomLeftUV);

            // Left pass. For example, the square (0,0) (10,0) (10,10) (0,10) with clip x = 5
            // becomes (5,0) (10,0) (10,10) (5,10): the top edge enters (CASE4), the right edge
            // stays in (CASE1), the bottom edge leaves (CASE2), and the left edge is dropped
            // (CASE3).
            for (i = 0; i < verts.Size(); i++)
            {
                if (i == 0)
                {
                    p1 = verts.Last();
                    uv1 = uvs.Last();
                }
                else
                {
                    p1 = verts[i - 1];
                    uv1 = uvs[i - 1];
                }

                p2 = verts[i];
                uv2 = uvs[i];

                if (p1.x <= clipRect.x)			// p1 outside
                {
                    if (p2.x <= clipRect.x)  	// p2 outside
                    {
                        caseNum = CASE3;				// both points outside
                    }
                    else // p2 inside
                    {
                        caseNum = CASE4;				// p1 outside p2 inside
                    }
                }
                else 								// p1 inside
                {
                    if (p2.x <= clipRect.x) 		// p2 outside
                    {
                        caseNum = CASE2;				// p1 in p2 out
                    }
                    else
                    {
                        caseNum = CASE1;
                    }
                }

                switch (caseNum)
                {
                case CASE1:
                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                case CASE2:
                    // The boundary is passed as an infinite line. p1 and p2 lie on opposite sides
                    // of it here, so the intersection falls within the edge.
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x, clipRect.y, clipRect.x, clipRect.y + clipRect.h, false);
                    tempVerts.PushBack(interPoint);
                    // The UV at the cut point is interpolated along the edge by the same fraction
                    // as the cut position.
                    PhantomPoint newUV = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV);
                    break;
                case CASE3:
                    break;
                case CASE4:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x, clipRect.y, clipRect.x, clipRect.y + clipRect.h, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV2 = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV2);

                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                default:
                    break;
                }
            }

            verts.Clear();
            uvs.Clear();

            // The survivors of this pass become the input of the next. If a pass leaves nothing,
            // the following loops never run and Last() is not called on an empty list.
            for (i = 0; i < tempVerts.Size(); ++i)
            {
                verts.PushBack(tempVerts[i]);
                uvs.PushBack(tempUVs[i]);
            }

            tempVerts.Clear();
            tempUVs.Clear();

            // Top pass: a vertex with y at or above clipRect.y is outside.
            for (i = 0; i < verts.Size(); i++)
            {
                if (i == 0)
                {
                    p1 = verts.Last();
                    uv1 = uvs.Last();
                }
                else
                {
                    p1 = verts[i - 1];
                    uv1 = uvs[i - 1];
                }

                p2 = verts[i];
                uv2 = uvs[i];

                if (p1.y <= clipRect.y)			// p1 outside
                {
                    if (p2.y <= clipRect.y)  	// p2 outside
                    {
                        caseNum = CASE3;				// both points outside
                    }
                    else // p2 inside
                    {
                        caseNum = CASE4;				// p1 outside p2 inside
                    }
                }
                else                                // p1 inside
                {
                    if (p2.y <= clipRect.y)             // p2 outside
                    {
                        caseNum = CASE2;				// p1 in p2 out
                    }
                    else
                    {
                        caseNum = CASE1;
                    }
                }

                switch (caseNum)
                {
                case CASE1:
                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                case CASE2:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x, clipRect.y, clipRect.x + clipRect.w, clipRect.y, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV);
                    break;
                case CASE3:
                    break;
                case CASE4:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x, clipRect.y, clipRect.x + clipRect.w, clipRect.y, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV2 = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV2);

                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                default:
                    break;
                }
            }

            verts.Clear();
            uvs.Clear();

            for (i = 0; i < tempVerts.Size(); ++i)
            {
                verts.PushBack(tempVerts[i]);
                uvs.PushBack(tempUVs[i]);
            }

            tempVerts.Clear();
            tempUVs.Clear();

            // Right pass: a vertex with x at or beyond clipRect.x + w is outside.
            for (i = 0; i < verts.Size(); i++)
            {
                if (i == 0)
                {
                    p1 = verts.Last();
                    uv1 = uvs.Last();
                }
                else
                {
                    p1 = verts[i - 1];
                    uv1 = uvs[i - 1];
                }

                p2 = verts[i];
                uv2 = uvs[i];

                if (p1.x >= clipRect.x + clipRect.w)			// p1 outside
                {
                    if (p2.x >= clipRect.x + clipRect.w)  	// p2 outside
                    {
                        caseNum = CASE3;				// both points outside
                    }
                    else // p2 inside
                    {
                        caseNum = CASE4;				// p1 outside p2 inside
                    }
                }
                else 								// p1 inside
                {
                    if (p2.x >= clipRect.x + clipRect.w) 		// p2 outside
                    {
                        caseNum = CASE2;				// p1 in p2 out
                    }
                    else
                    {
                        caseNum = CASE1;
                    }
                }

                switch (caseNum)
                {
                case CASE1:
                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                case CASE2:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x + clipRect.w, clipRect.y, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV);
                    break;
                case CASE3:
                    break;
                case CASE4:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x + clipRect.w, clipRect.y, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV2 = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV2);

                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                default:
                    break;
                }
            }

            verts.Clear();
            uvs.Clear();

            for (i = 0; i < tempVerts.Size(); ++i)
            {
                verts.PushBack(tempVerts[i]);
                uvs.PushBack(tempUVs[i]);
            }

            tempVerts.Clear();
            tempUVs.Clear();

            // Bottom pass: a vertex with y at or beyond clipRect.y + h is outside. Its output goes
            // straight to the caller's lists.
            for (i = 0; i < verts.Size(); i++)
            {
                if (i == 0)
                {
                    p1 = verts.Last();
                    uv1 = uvs.Last();
                }
                else
                {
                    p1 = verts[i - 1];
                    uv1 = uvs[i - 1];
                }

                p2 = verts[i];
                uv2 = uvs[i];

                if (p1.y >= clipRect.y + clipRect.h)		// p1 outside
                {
                    if (p2.y >= clipRect.y + clipRect.h)  	// p2 outside
                    {
                        caseNum = CASE3;				// both points outside
                    }
                    else // p2 inside
                    {
                        caseNum = CASE4;				// p1 outside p2 inside
                    }
                }
                else						// p1 inside
                {
                    if (p2.y >= clipRect.y + clipRect.h) 	// p2 outside
                    {
                        caseNum = CASE2;				// p1 in p2 out
                    }
                    else
                    {
                        caseNum = CASE1;
                    }
                }

                switch (caseNum)
                {
                case CASE1:
                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                case CASE2:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x, clipRect.y + clipRect.h, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV);
                    break;
                case CASE3:
                    break;
                case CASE4:
                    interPoint = GetLineIntersection(p1.x, p1.y, p2.x, p2.y, clipRect.x, clipRect.y + clipRect.h, clipRect.x + clipRect.w, clipRect.y + clipRect.h, false);
                    tempVerts.PushBack(interPoint);
                    PhantomPoint newUV2 = ComputeNewClippedUV(p1, p2, uv1, uv2, interPoint);
                    tempUVs.PushBack(newUV2);

                    tempVerts.PushBack(p2);
                    tempUVs.PushBack(uv2);
                    break;
                default:
                    break;
                }
            }

            for (i = 0; i < tempVerts.Size(); ++i)
            {
                newVerts.Add(tempVerts[i]);
                newUVs.Add(tempUVs[i]);
            }
        }

        /// <summary>
        /// Intersection of the infinite lines through p1,p2 and p3,p4.
        /// </summary>
        public static PhantomPoint GetLineIntersection(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4)
        {
            return GetLineIntersection(p1.x, p1.y, p2.x, p2.y, p3.x, p3.y, p4.x, p4.y, false);
        }

        public static PhantomPoint GetLineIntersection(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4, bool constrainToSegment)
        {
            return GetLineIntersection(p1.x, p1.y, p2.x, p2.y, p3.x, p3.y, p4.x, p4.y, constrainToSegment);
        }

        public static PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            return GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
        }

        /// <summary>
        /// Parametric intersection: t_other is the fraction along x1,y1→x2,y2 where the lines meet,
        /// and t_this is the fraction along x3,y3→x4,y4. For example, (0,0)-(10,0) against
        /// (5,-5)-(5,5) gives a denominator of 100 and t_other 0.5, so the result is (5,0).
        /// </summary>
        public static PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment)
        {
            // line intersection formula basically taken from
            // http://en.wikipedia.org/wiki/Line-line_intersection

            float denominator = ((y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1));
            // A zero denominator means the lines are parallel or coincident. The point (-1, -1) is
            // returned, the same value as an out-of-range result when constrainToSegment is set.
            if (denominator == 0.0f)
            {
                return new PhantomPoint(-1.0f, -1.0f);
            }
            else
            {
                float t_other = ((x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3)) /
                    denominator;

                // If checking for intersection along segments, we
                // need to check the other parameter. If it is
                // outside of our range [0, 1], then the
                // intersection is not contained in our line.
                if (constrainToSegment)
                {
                    if (t_other < 0.0f || t_other > 1.0f)
                        return new PhantomPoint(-1.0f, -1.0f);

                    float t_this = ((x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3)) / denominator;

                    if (t_this < 0.0f || t_this > 1.0f)
                        return new PhantomPoint(-1.0f, -1.0f);
                }

                return new PhantomPoint(x1 + t_other * (x2 - x1), y1 + t_other * (y2 - y1));
            }
        }

        /// <summary>
        /// Takes the fraction of the edge length from p1 to newPoint and applies it to the UVs. For
        /// example, edge (0,0)→(10,0) with UVs (0,0)→(1,0), cut at (5,0), gives d3 = 0.5 and UV
        /// (0.5, 0). The ratio uses distances, so it assumes newPoint lies on the segment.
        /// </summary>
        public static PhantomPoint ComputeNewClippedUV(PhantomPoint p1, PhantomPoint p2, PhantomPoint uv1, PhantomPoint uv2, PhantomPoint newPoint)
        {
            PhantomPoint uv;
            uv = new PhantomPoint();

            float d1 = Mathf.Sqrt((p2.x - p1.x) * (p2.x - p1.x) +
                (p2.y - p1.y) * (p2.y - p1.y));
            float d2 = Mathf.Sqrt((newPoint.x - p1.x) * (newPoint.x - p1.x) +
                (newPoint.y - p1.y) * (newPoint.y - p1.y));
            float d3 = d2 / d1;

            uv.x = uv1.x + d3 * (uv2.x - uv1.x);
            uv.y = uv1.y + d3 * (uv2.y - uv1.y);

            return uv;
        }

        /// <summary>
        /// Non-persistent fonts are destroyed first, so Resources.UnloadUnusedAssets can then
        /// release what only they referenced.
        /// </summary>
        protected virtual void UnloadUnusedAssets()
        {
            if (Fonts != null)
            {
                foreach (var font in Fonts)
                {
                    if (!font.Persist)
                    {
                        Destroy(font);
                    }
                }
            }

            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Builds a pooled camera under this renderer. Depth clearing lets each camera draw over
        /// those before it without wiping their colour, and its depth rises with index, so later
        /// runs render on top. The near and far planes and the viewport are placeholders until
        /// PerformCameraDraw sets them.
        /// </summary>
        protected virtual Camera CreateCamera(int index)
        {
            GameObject cameraGO = new GameObject("Draw Camera " + index,
                new System.Type[] {
                typeof(Camera)});

            Camera c = cameraGO.GetComponent<Camera>();

            c.transform.parent = transform;
            c.transform.localPosition = Vector3.zero;

            c.clearFlags = CameraClearFlags.Depth;
            c.cullingMask = int.MaxValue;
            c.nearClipPlane = 0.0f;
            c.farClipPlane = 0.0f;
            c.isOrthoGraphic = true;
            c.orthographicSize = 50.0f;
            c.rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
            // A new camera starts enabled only if this component is.
            c.enabled = enabled;
            c.depth = CameraStartingDrawDepth + index;

            return c;
        }

        /// <summary>
        /// Hands out z slots in descending order. If the clip rect or draw region changed since the
        /// last slot was given, the pending run is flushed first, so each camera covers draws that
        /// share one clip and region.
        /// </summary>
        protected virtual int NextDrawIndex()
        {
            if (CurrentClipRect != LastDrawClipRect ||
                CurrentDrawRegion != LastDrawDrawRegion)
            {
                PerformCameraDraw();
            }

            LastDrawClipRect = CurrentClipRect;
            LastDrawDrawRegion = CurrentDrawRegion;

            return CurrentDrawOrder--;
        }

        /// <summary>
        /// Flushes the run of slots from StartDrawOrder down to CurrentDrawOrder into one camera,
        /// provided at least one slot was used. After the first run of a frame, the camera sits at
        /// the run's lowest slot, reserved by the decrement at the end. With slots -1 and -2 used,
        /// it sits at z -3 with a far plane of 3, covering z -3 to 0. The next run then starts at
        /// -4.
        /// </summary>
        protected virtual void PerformCameraDraw()
        {
            if (CurrentDrawOrder < StartDrawOrder)
            {
                // Rounded to two decimals; it scales the horizontal camera offset.
                float aspectRatio = (float)Math.Round((float)Screen.width / (float)Screen.height, 2);

                Rect? clip = CalculateClip(LastDrawClipRect, LastDrawDrawRegion);
                // A null clip means the viewport falls outside the play area, so no camera is
                // used. The slots are still consumed below.
                if (clip != null)
                {
                    // Offset of the viewport's centre from screen centre in view units: 100 for
                    // the full height, with x stretched by the aspect ratio. The full rect gives
                    // (0, 0). A bottom-half viewport (0, 0, 1, 0.5) gives (0, -25).
                    Vector2 diff = ((Rect)clip).center - new Vector2(0.5f, 0.5f);

                    diff *= 100.0f;
                    diff.x *= aspectRatio;

                    Camera current = NextCamera();

                    current.transform.localPosition = new Vector3(
                        diff.x,
                        diff.y,
                        CurrentDrawOrder * DefaultScreenSettings.Scale.z);

                    current.nearClipPlane = 0.0f;
                    current.farClipPlane = (StartDrawOrder - CurrentDrawOrder) * DefaultScreenSettings.Scale.z;
                    // Half the view height scales with the viewport height: the full height gives
                    // 50, matching the 100 units the virtual screen's shorter side maps to.
                    current.orthographicSize = 100.0f * ((Rect)clip).height / 2.0f;
                    current.rect = (Rect)clip;
                    current.enabled = true;
                }

                // The extra decrement reserves one slot between runs for the next camera's
                // position.
                StartDrawOrder = CurrentDrawOrder;
                CurrentDrawOrder--;
            }
        }

        /// <summary>
        /// Reuses pooled cameras in order and drops destroyed ones; RemoveAt shifts the next entry
        /// into the same index, so the loop checks it without incrementing. When the pool runs out,
        /// a camera is created with index equal to its list position, so its depth matches its
        /// order.
        /// </summary>
        protected virtual Camera NextCamera()
        {
            while (CurrentCameraIndex < Cameras.Count)
            {
                if (Cameras[CurrentCameraIndex] != null)
                {
                    return Cameras[CurrentCameraIndex++];
                }

                Cameras.RemoveAt(CurrentCameraIndex);
            }

            Camera newCamera = CreateCamera(CurrentCameraIndex);
            Cameras.Add(newCamera);
            CurrentCameraIndex++;

            return newCamera;
        }

        /// <summary>
        /// Maps the shorter side of DefaultScreenSize to 100 units. For 1280x720 the factor is
        /// 100/720, about 0.139, and the root is placed at about (-88.9, 50), so its top-left
        /// corner sits at the top-left of a 100-unit-tall view centred on the camera.
        /// </summary>
        protected virtual ScreenSettings CreateDefaultScreen()
        {
            float commonDivisor = 100.0f / Mathf.Min(DefaultScreenSize.x, DefaultScreenSize.y);
            Vector3 scale = new Vector3(commonDivisor, commonDivisor, 1.0f);

            return new ScreenSettings(
                new GameObject("Screen " + DefaultScreenSize.ToString())
                {
                    transform =
                    {
                        parent = transform,
                        localScale = new Vector3(commonDivisor, commonDivisor, 1.0f),
                        localPosition = new Vector3(-commonDivisor*DefaultScreenSize.x/2.0f, commonDivisor*DefaultScreenSize.y/2.0f, 0.0f)
                    },
                    isStatic = true,
                }.transform,
                DefaultScreenSize,
                scale);
        }
        
        /// <summary>
        /// Turns a clip rect, given relative to a draw region, into a camera viewport rect. Both
        /// inputs use normalized coordinates with y growing downward. The rect is mapped into the
        /// draw region, scaled horizontally for the difference between the default and target
        /// aspects, and then fitted into the screen's pillarboxed play area. It is snapped to whole
        /// pixels and intersected with that area, and null is returned when they do not overlap.
        /// </summary>
        protected virtual Rect? CalculateClip(Rect clip, Rect drawRegion)
        {
			float aspectSize = (float)Screen.width / (float)Screen.height;
			float targetAspect = TargetScreenSize.x / TargetScreenSize.y;
			float defaultAspect = DefaultScreenSize.x / DefaultScreenSize.y;

            // Maps the clip into the draw region. For example, clip (0, 0, 0.5, 1) in region (0.5,
            // 0, 0.5, 1) becomes (0.5, 0, 0.25, 1).
            clip.position = new Vector2(
                clip.position.x * drawRegion.size.x + drawRegion.position.x,
                clip.position.y * drawRegion.size.y + drawRegion.position.y);

            clip.size = new Vector2(
                clip.size.x * drawRegion.size.x,
                clip.size.y * drawRegion.size.y);

            // With a 1280x720 default and a 1024x768 target, widthScale is about 1.333, and the
            // full rect becomes x ≈ -0.167, width ≈ 1.333, centred on 0.5.
            if (defaultAspect != targetAspect)
            {
                float widthScale = defaultAspect / targetAspect;

                clip.width *= widthScale;

                clip.x *= widthScale;
                clip.x += (1.0f - widthScale) / 2.0f;
            }
            
            Rect fullPlay = new Rect(0.0f, 0.0f, 1.0f, 1.0f);

            // fullPlay becomes the target-aspect area centred on screen. On a 1920x1080 screen
            // with a 1024x768 target, widthScale is 0.75, so fullPlay is x 0.125, width 0.75. The
            // clip from the previous step becomes x 0, width 1.
            if (aspectSize != targetAspect)
            {
                float widthScale = targetAspect / aspectSize;

                fullPlay.width *= widthScale;

                fullPlay.x *= widthScale;
                fullPlay.x += (1.0f - widthScale) / 2.0f;

				clip.width *= widthScale;

				clip.x *= widthScale;
				clip.x += (1.0f - widthScale) / 2.0f;
            }

			// If the right edge passes 1, x is moved by the centre's offset from 0.5 before the
			// width is set to 1. A bottom edge past 1 resets the rect to the full height.
			if(clip.width + clip.x > 1)
            {
                clip.x -= (clip.center.x - 0.5f);
                clip.width = 1;
            }

            if (clip.height + clip.y > 1)
            {
                clip.y = 0;
                clip.height = 1;
            }

            Rect PixelRect = new Rect(
                clip.x * Screen.width,
                clip.y * Screen.height,
                clip.width * Screen.width,
                clip.height * Screen.height);

            // The position is snapped down to whole pixels, and the size is widened by the
            // dropped fraction so the right and bottom edges are not cut.
            Vector2 roundingDiff = new Vector2(PixelRect.x - Mathf.Floor(PixelRect.x), PixelRect.y - Mathf.Floor(PixelRect.y));

            PixelRect.x = Mathf.Floor(PixelRect.x);
            PixelRect.y = Mathf.Floor(PixelRect.y);
            PixelRect.width = Mathf.Ceil(PixelRect.width + roundingDiff.x);
            PixelRect.height = Mathf.Ceil(PixelRect.height + roundingDiff.y);

            clip.x = PixelRect.x / Screen.width;
            clip.y = PixelRect.y / Screen.height;
            clip.width = PixelRect.width / Screen.width;
            clip.height = PixelRect.height / Screen.height;

            // Trims the clip to fullPlay, so the viewport never extends into the area outside the
            // target aspect.
            if ((fullPlay.Overlaps(clip) || clip.Overlaps(fullPlay)))
            {
                float clipRight = Mathf.Min(clip.x + clip.width, fullPlay.x + fullPlay.width);
                float clipBottom = Mathf.Min(clip.y + clip.height, fullPlay.y + fullPlay.height);

                clip.x = Mathf.Max(clip.x, fullPlay.x);
                clip.y = Mathf.Max(clip.y, fullPlay.y);

                clip.width = clipRight - clip.x;
                clip.height = clipBottom - clip.y;
            }
            else
            {
                return null;
            }

            // Converts from top-down y to Unity's bottom-up viewport y. For example, the top half
            // (y 0, height 0.5) becomes y 0.5.
            clip.y = 1.0f - clip.height - clip.y;

            return clip;
        }
	}
}

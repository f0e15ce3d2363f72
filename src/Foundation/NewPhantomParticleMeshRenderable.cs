/*
 * Builds one dynamic mesh of quads, one per particle in the parent emitter's render list, and
 * binds it to a shared material looked up by texture and shader. Each frame Update flags a rebuild
 * while the list is non-empty. DoRebuild then recomputes quad corners, UVs, colours and triangles
 * from each particle and from the emitter's tilemap, clip, scale, offset and resolution settings.
 * SetTexture flags a rebatch, and DoRebatch answers it by swapping the material. Create makes
 * instances and parents them under one shared root transform.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class NewPhantomParticleMeshRenderable : PhantomMeshRenderable
	{
		/// <summary>
		/// Shared container transform for every instance made by Create; Root creates it on first
		/// use.
		/// </summary>
		private static Transform _root;

		[SerializeField]
		private Texture2D m_texture;

		[SerializeField]
		protected NewPhantomParticleEmitter m_parent;

		public static Transform Root
		{
			get
			{
				// Unity's overloaded null check also treats a destroyed root as null, so the
				// container is rebuilt if it is destroyed. A GameObject named ParentObject must
				// exist, because the result of Find is dereferenced directly.
				if (NewPhantomParticleMeshRenderable._root == null)
				{
					Transform transform = GameObject.Find("ParentObject").transform;
					NewPhantomParticleMeshRenderable._root = new GameObject("NewPhantomParticleMeshRenderable").transform;
					NewPhantomParticleMeshRenderable._root.transform.SetParent(transform, false);
				}
				return NewPhantomParticleMeshRenderable._root;
			}
		}

		protected override Texture2D Texture
		{
			get
			{
				return this.m_texture;
			}
		}

		public NewPhantomParticleEmitter Parent
		{
			get
			{
				return this.m_parent;
			}
			set
			{
				this.m_parent = value;
			}
		}

		protected override void Initialize()
		{
			base.Initialize();
			// Each initialised instance starts with no texture until SetTexture assigns one.
			this.m_texture = null;
		}

		/// <summary>
		/// Looks up the material using the current texture, a clear colour and the shader. It then
		/// clears the rebatch flag, so this does not repeat until the flag is set again.
		/// </summary>
		protected override void DoRebatch()
		{
			((UnityEngine.Renderer)this.Renderer).sharedMaterial = PhantomMaterialManager.Instance[this.Texture, UnityEngine.Color.clear, this.Shader];
			this.Rebatch = false;
		}

		protected override void DoRebuild()
		{
			if (this.Rebuild)
			{
				// Mesh.Clear empties the vertex data, so the size check in RebuildMeshArrays sees
				// zero vertices and reallocates whenever at least one particle is listed.
				this.Mesh.Clear();
				this.RebuildMeshArrays();
				// Unity returns copies of these arrays, so they are filled locally and assigned
				// back after the loop.
				Vector3[] vertices = this.Mesh.vertices;
				Vector2[] uv = this.Mesh.uv;
				Color32[] colors = this.Mesh.colors32;
				int[] triangles = this.Mesh.triangles;
				for (int i = 0; i < this.m_parent.m_vParticleRenderList.Count; i++)
				{
					NewPhantomUnityParticle particle = this.m_parent.m_vParticleRenderList[i];
					// Particle i owns vertices 4i to 4i+3 and triangle slots 6i to 6i+5, matching
					// the sizes set in RebuildMeshArrays.
					int vertexIndex = i * 4;
					// The rectangle is centred on the particle position, sized by width and height
					// times scale, then shifted by the offset. For example, position x 0.5, width
					// 0.1, scale 2 and no offset give x 0.4 and w 0.2.
					PhantomRect rect = new PhantomRect(particle.position.x - particle.width * particle.scale / 2f + particle.offset.x, particle.position.y - particle.height * particle.scale / 2f + particle.offset.y, particle.width * particle.scale, particle.height * particle.scale);
					// All four corners share the particle's RGB, with fade used as alpha.
					colors[vertexIndex] = new Color(particle.color.r, particle.color.g, particle.color.b, particle.fade);
					colors[vertexIndex + 1] = new Color(particle.color.r, particle.color.g, particle.color.b, particle.fade);
					colors[vertexIndex + 2] = new Color(particle.color.r, particle.color.g, particle.color.b, particle.fade);
					colors[vertexIndex + 3] = new Color(particle.color.r, particle.color.g, particle.color.b, particle.fade);
					float uLeft = 0f;
					float vTop = 1f;
					float vBottom = 0f;
					float uRight = 1f;
					if (this.Parent.bUsesTilemap)
					{
						// Frames are read row by row; for example, frame 6 with 4 frames per line
						// is row 1, column 2.
						int tileRow = particle.tilemapCurrentFrame / this.Parent.tilemapFramesPerLine;
						int tileColumn = particle.tilemapCurrentFrame % this.Parent.tilemapFramesPerLine;
						// Each frame has a border on both sides, so column c starts after c frames
						// plus 2c+1 borders. For example, frame width 0.25, column 2 and no border
						// give u from 0.5 to 0.75. V counts down from 1 as rows go down the
						// texture.
						uLeft = this.Parent.tilemapFrameSize.w * tileColumn + this.Parent.tileMapBorderX * (tileColumn * 2 + 1);
						vTop = 1f - (this.Parent.tilemapFrameSize.h * tileRow + this.Parent.tileMapBorderY * (tileRow * 2 + 1));
						vBottom = 1f - (this.Parent.tilemapFrameSize.h * tileRow + this.Parent.tilemapFrameSize.h + this.Parent.tileMapBorderY * (tileRow * 2 + 1));
						uRight = this.Parent.tilemapFrameSize.w * tileColumn + this.Parent.tilemapFrameSize.w + this.Parent.tileMapBorderX * (tileColumn * 2 + 1);
					}
					bool clipped = false;
					if (this.Parent.bUseClipRect && !this.Parent.bNewStyleClipRect)
					{
						// A rotated quad cannot be trimmed by shrinking its rectangle. It is kept
						// whole or dropped whole, depending on whether its centre lies inside the
						// clip rect.
						if (particle.rotate != 0f)
						{
							if (!PhantomUtil.IsPointInRect(particle.position, this.Parent.cliprect))
							{
								clipped = true;
							}
						}
						else
						{
							float clipTopUV = 0f;
							float clipBottomUV = 0f;
							float clipLeftUV = 0f;
							float clipRightUV = 0f;
							float clipTop = 0f;
							float clipBottom = 0f;
							float clipLeft = 0f;
							float clipRight = 0f;
							// A rectangle lying entirely beyond any one side of the clip rect is
							// dropped.
							if (rect.y + rect.h < this.Parent.cliprect.y)
							{
								clipped = true;
							}
							if (rect.y > this.Parent.cliprect.y + this.Parent.cliprect.h)
							{
								clipped = true;
							}
							if (rect.x + rect.w < this.Parent.cliprect.x)
							{
								clipped = true;
							}
							if (rect.x > this.Parent.cliprect.x + this.Parent.cliprect.w)
							{
								clipped = true;
							}
							if (!clipped)
							{
								// A partly visible quad is trimmed: each cut becomes a fraction of
								// the rectangle and, with a tilemap, is scaled to the frame's UV
								// size. For example, rect y 0.1, h 0.2 and clip y 0.15 cut a
								// quarter off the top, so vTop drops by 0.25.
								if (rect.y < this.Parent.cliprect.y)
								{
									clipTop = this.Parent.cliprect.y - rect.y;
									clipTopUV = clipTop / rect.h;
									if (this.Parent.bUsesTilemap)
									{
										clipTopUV *= this.Parent.tilemapFrameSize.h;
									}
								}
								if (rect.y + rect.h > this.Parent.cliprect.y + this.Parent.cliprect.h)
								{
									clipBottom = rect.y + rect.h - (this.Parent.cliprect.y + this.Parent.cliprect.h);
									clipBottomUV = clipBottom / rect.h;
									if (this.Parent.bUsesTilemap)
									{
										clipBottomUV *= this.Parent.tilemapFrameSize.h;
									}
								}
								if (rect.x < this.Parent.cliprect.x)
								{
									clipLeft = this.Parent.cliprect.x - rect.x;
									clipLeftUV = clipLeft / rect.w;
									if (this.Parent.bUsesTilemap)
									{
										clipLeftUV *= this.Parent.tilemapFrameSize.w;
									}
								}
								if (rect.x + rect.w > this.Parent.cliprect.x + this.Parent.cliprect.w)
								{
									clipRight = rect.x + rect.w - (this.Parent.cliprect.x + this.Parent.cliprect.w);
									clipRightUV = clipRight / rect.w;
									if (this.Parent.bUsesTilemap)
									{
										clipRightUV *= this.Parent.tilemapFrameSize.w;
									}
								}
								rect.y += clipTop;
								rect.h -= clipBottom + clipTop;
								rect.x += clipLeft;
								rect.w -= clipRight + clipLeft;
								uLeft += clipLeftUV;
								uRight -= clipRightUV;
								vTop -= clipTopUV;
								vBottom += clipBottomUV;
							}
						}
					}
					// Corners run top-left, bottom-left, bottom-right, top-right, the same order
					// as the corner array below.
					uv[vertexIndex] = new Vector2(uLeft, vTop);
					uv[vertexIndex + 1] = new Vector2(uLeft, vBottom);
					uv[vertexIndex + 2] = new Vector2(uRight, vBottom);
					uv[vertexIndex + 3] = new Vector2(uRight, vTop);
					if (!clipped)
					{
						// Scales the rectangle about 0.5, so emitter scale pulls particles toward
						// that centre or pushes them away; for example, x 0.7 with scale 0.5
						// becomes 0.6.
						rect.x = (rect.x - 0.5f) * this.Parent.scale.x + 0.5f;
						rect.y = (rect.y - 0.5f) * this.Parent.scale.y + 0.5f;
						rect.w *= this.Parent.scale.x;
						rect.h *= this.Parent.scale.y;
						if (this.Parent.fullOffset)
						{
							rect.x += this.Parent.offsetX;
							rect.y += this.Parent.offsetY;
						}
						// Converts from normalised units to the emitter's resolution.
						rect.x *= this.Parent.emitterResolutionWidth;
						rect.y *= this.Parent.emitterResolutionHeight;
						rect.w *= this.Parent.emitterResolutionWidth;
						rect.h *= this.Parent.emitterResolutionHeight;
						PhantomPoint[] corners = new PhantomPoint[]
						{
							new PhantomPoint(rect.x, rect.y),
							new PhantomPoint(rect.x, rect.y + rect.h),
							new PhantomPoint(rect.x + rect.w, rect.y + rect.h),
							new PhantomPoint(rect.x + rect.w, rect.y)
						};
						this.m_parent.RotateRectAroundPoint(particle.rotate, new PhantomPoint(rect.x + rect.w / 2f, rect.y + rect.h / 2f), corners);
						// Y is negated because rectangle y grows downward while mesh y grows
						// upward.
						vertices[vertexIndex] = new Vector3(corners[0].x, -corners[0].y, 0f);
						vertices[vertexIndex + 1] = new Vector3(corners[1].x, -corners[1].y, 0f);
						vertices[vertexIndex + 2] = new Vector3(corners[2].x, -corners[2].y, 0f);
						vertices[vertexIndex + 3] = new Vector3(corners[3].x, -corners[3].y, 0f);
					}
					else
					{
						// A dropped particle keeps its slot but collapses to a zero-area quad at
						// the origin, so the index layout stays fixed.
						vertices[vertexIndex] = new Vector3(0f, 0f, 0f);
						vertices[vertexIndex + 1] = new Vector3(0f, 0f, 0f);
						vertices[vertexIndex + 2] = new Vector3(0f, 0f, 0f);
						vertices[vertexIndex + 3] = new Vector3(0f, 0f, 0f);
					}
					int triangleIndex = i * 6;
					// Two triangles, (0,1,2) and (0,2,3), cover the quad.
					triangles[triangleIndex] = vertexIndex;
					triangles[triangleIndex + 1] = vertexIndex + 1;
					triangles[triangleIndex + 2] = vertexIndex + 2;
					triangles[triangleIndex + 3] = vertexIndex;
					triangles[triangleIndex + 4] = vertexIndex + 2;
					triangles[triangleIndex + 5] = vertexIndex + 3;
				}
				// Vertices are assigned before triangles because Unity checks triangle indices
				// against the current vertex count.
				this.Mesh.vertices = vertices;
				this.Mesh.uv = uv;
				this.Mesh.colors32 = colors;
				this.Mesh.triangles = triangles;
			}
			// The base rebuild runs whether or not the mesh was recomputed here.
			base.DoRebuild();
		}

		private void RebuildMeshArrays()
		{
			if (this.Mesh.vertexCount / 4 != this.m_parent.m_vParticleRenderList.Count)
			{
				this.Mesh.vertices = new Vector3[this.m_parent.m_vParticleRenderList.Count * 4];
				this.Mesh.uv = new Vector2[this.m_parent.m_vParticleRenderList.Count * 4];
				this.Mesh.colors32 = new Color32[this.m_parent.m_vParticleRenderList.Count * 4];
				this.Mesh.triangles = new int[this.m_parent.m_vParticleRenderList.Count * 6];
			}
		}

		/// <summary>
		/// Setting the same texture again does nothing, so a rebatch happens only on a real change.
		/// </summary>
		public void SetTexture(Texture2D texture)
		{
			if (this.m_texture != texture)
			{
				this.m_texture = texture;
				this.Rebatch = true;
			}
		}

		public Texture2D GetTexture()
		{
			return this.Texture;
		}

		protected override void Update()
		{
			base.Update();
			// While particles exist, the mesh is rebuilt every frame, so particle data is re-read
			// each frame.
			if (this.Parent.m_vParticleRenderList.Count > 0)
			{
				this.Rebuild = true;
			}
		}

		public override void Draw(Vector2? pos, RenderTransform rt)
		{
			// Nothing is drawn or post-drawn while the emitter has no particles to render.
			if (this.Parent.m_vParticleRenderList.Count > 0)
			{
				base.Draw(pos, rt);
			}
		}

		public override void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
		{
			if (this.Parent.m_vParticleRenderList.Count > 0)
			{
				base.PostDraw(pos, rt, newClipRect);
			}
		}

		public static NewPhantomParticleMeshRenderable Create(string name)
		{
			// Passing false to SetParent keeps the new object's local transform under Root.
			GameObject gameObject = new GameObject(name);
			gameObject.transform.SetParent(NewPhantomParticleMeshRenderable.Root, false);
			return gameObject.AddComponent<NewPhantomParticleMeshRenderable>();
		}
	}
}

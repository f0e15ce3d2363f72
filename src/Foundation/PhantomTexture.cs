using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A texture, or one frame of a JSON atlas, with the size it is drawn at in normalized screen
    /// units. Drawing goes through the GameRenderer's cached quad meshes.
    /// </summary>
    public class PhantomTexture
    {
        /// <summary>
        /// null when the atlas frame was not found.
        /// </summary>
        public Texture2D texture;

        /// <summary>
        /// The part of the texture drawn, in texture space (0 to 1, v up).
        /// </summary>
        private Rect uvRect = new Rect(0f, 0f, 1f, 1f);
        private float fDrawWidth;
        private float fDrawHeight;

        /// <summary>
        /// How often each quad was drawn in the current frame: every draw of the same quad in a
        /// frame needs a renderable of its own.
        /// </summary>
        private static Dictionary<string, int> drawsThisFrame = new Dictionary<string, int>();
        private static int drawFrame = -1;

        public PhantomTexture(Texture2D texture, float drawWidth, float drawHeight)
        {
            this.texture = texture;
            fDrawWidth = drawWidth;
            fDrawHeight = drawHeight;
        }

        /// <summary>
        /// The whole texture, drawn over the whole screen.
        /// </summary>
        public PhantomTexture(Texture2D texture)
            : this(texture, 1f, 1f)
        {
        }

        /// <summary>
        /// Textures draw through the GameRenderer that DrawUtils holds.
        /// </summary>
        public static void SetGameRenderer(GameRenderer renderer)
        {
            DrawUtils.SetGameRenderer(renderer);
        }

        /// <summary>
        /// Only the part subRect of the texture (0 to 1, y down) is drawn.
        /// </summary>
        public PhantomTexture(Texture2D texture, float drawWidth, float drawHeight, PhantomRect subRect)
            : this(texture, drawWidth, drawHeight)
        {
            uvRect = new Rect(subRect.x, 1f - subRect.y - subRect.h, subRect.w, subRect.h);
        }

        /// <summary>
        /// A frame of the atlas jsonDirectory + jsonFilePath over texture. screenWidth and
        /// screenHeight are the pixel size of the screen the art was made for.
        /// </summary>
        public PhantomTexture(PhantomAssetBundle bundle, string jsonFilePath, string jsonDirectory, Texture2D texture, string frameName, int screenWidth, int screenHeight)
        {
            PhantomJSONData data = new PhantomJSONData();
            data.Load(bundle, new string[] { jsonFilePath }, jsonDirectory, new Texture2D[] { texture });
            SetFrame(data.GetFrame(frameName), screenWidth, screenHeight);
        }

        public PhantomTexture(PhantomJSONData jsonData, string frameName, int screenWidth, int screenHeight)
        {
            SetFrame(jsonData.GetFrame(frameName), screenWidth, screenHeight);
        }

        private void SetFrame(PhantomJSONData.Frame frame, int screenWidth, int screenHeight)
        {
            if (frame == null)
            {
                return;
            }
            texture = frame.texture;
            Rect p = frame.pixelRect;
            uvRect = new Rect(p.x / frame.sheetWidth, 1f - (p.y + p.height) / frame.sheetHeight, p.width / frame.sheetWidth, p.height / frame.sheetHeight);
            fDrawWidth = p.width / screenWidth;
            fDrawHeight = p.height / screenHeight;
        }

        public float GetWidth()
        {
            return fDrawWidth;
        }

        public float GetHeight()
        {
            return fDrawHeight;
        }

        public void DrawMid(PhantomPoint mid, RenderTransform transform)
        {
            DrawMid(mid.x, mid.y, transform);
        }

        public void DrawMid(PhantomPoint mid)
        {
            DrawMid(mid.x, mid.y, null);
        }

        public void DrawMid(float x, float y)
        {
            DrawMid(x, y, null);
        }

        public void DrawMidXY(float x, float y, RenderTransform transform)
        {
            DrawMid(x, y, transform);
        }

        public void DrawMid(float x, float y, RenderTransform transform)
        {
            Draw(PhantomUtil.CreateRectFromCenterCoord(x, y, fDrawWidth, fDrawHeight), new PhantomRect(0f, 0f, 1f, 1f), transform);
        }

        /// <summary>
        /// Draws the part subRect of this texture's frame (0 to 1, y down) into rect. A null
        /// transform draws untinted at scale 1.
        /// </summary>
        public void Draw(PhantomRect rect, PhantomRect subRect, RenderTransform transform)
        {
            GameRenderer renderer = DrawUtils.GetGameRenderer();
            if (texture == null || renderer == null)
            {
                return;
            }
            RenderTransform rt = transform ?? RenderTransform.Default;
            Vector2 screen = renderer.DefaultScreenSize;
            Rect uv = new Rect(uvRect.x + subRect.x * uvRect.width, uvRect.y + (1f - subRect.y - subRect.h) * uvRect.height, subRect.w * uvRect.width, subRect.h * uvRect.height);
            if (rt.horizFlip)
            {
                uv = new Rect(uv.x + uv.width, uv.y, -uv.width, uv.height);
            }
            if (rt.vertFlip)
            {
                uv = new Rect(uv.x, uv.y + uv.height, uv.width, -uv.height);
            }
            float halfWidth = rect.w * screen.x / 2f;
            float halfHeight = rect.h * screen.y / 2f;
            Color32 color = new Color(rt.color.r, rt.color.g, rt.color.b, rt.color.a);
            string id = texture.GetHashCode() + " " + uv + " " + halfWidth + "x" + halfHeight + " " + color;
            if (Time.frameCount != drawFrame)
            {
                drawsThisFrame.Clear();
                drawFrame = Time.frameCount;
            }
            int draws;
            drawsThisFrame.TryGetValue(id, out draws);
            drawsThisFrame[id] = draws + 1;
            id += " #" + draws;
            PhantomQuadArrayMeshRenderable renderable = renderer.GetOrCreateQuadArray(null, id,
                delegate(object info, out Texture2D tex, out Vector2[][] quads, out Rect[] uvRects, out Color32 tint, out Vector2 screenSize, ref Vector2? center)
                {
                    tex = texture;
                    quads = new Vector2[][] { new Vector2[] { new Vector2(-halfWidth, -halfHeight), new Vector2(halfWidth, -halfHeight), new Vector2(halfWidth, halfHeight), new Vector2(-halfWidth, halfHeight) } };
                    uvRects = new Rect[] { uv };
                    tint = color;
                    screenSize = screen;
                });
            // The flips are in the UVs, so the renderer is given the rest of the transform.
            RenderTransform placed = new RenderTransform(rt);
            placed.horizFlip = false;
            placed.vertFlip = false;
            renderer.Draw(renderable, new Vector2((rect.x + rect.w / 2f) * screen.x, -(rect.y + rect.h / 2f) * screen.y), placed);
        }
    }
}

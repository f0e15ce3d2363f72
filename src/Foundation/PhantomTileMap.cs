using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A sequence of frames: the tiles of one or more grid sheets (pages), read left to right and
    /// top to bottom, or the atlas frames whose names start with a pattern. Every frame is drawn
    /// at one size in normalized screen units.
    /// </summary>
    public class PhantomTileMap
    {
        private class Tile
        {
            public PhantomTexture page;
            /// <summary>
            /// The tile within its page, 0 to 1, y down.
            /// </summary>
            public PhantomRect subRect;
        }

        private List<Tile> tiles = new List<Tile>();
        private float fDrawWidth;
        private float fDrawHeight;
        private float iTileWidth;
        private float iTileHeight;
        private int iBorder;

        /// <summary>
        /// Each tile is tileWidth x tileHeight pixels with a border of border pixels on every side.
        /// </summary>
        public PhantomTileMap(PhantomTexture firstPage, float drawWidth, float drawHeight, float tileWidth, float tileHeight, int columns, int rows, int border, float textureWidth, float textureHeight)
        {
            fDrawWidth = drawWidth;
            fDrawHeight = drawHeight;
            iTileWidth = tileWidth;
            iTileHeight = tileHeight;
            iBorder = border;
            AddTexture(firstPage, columns, rows, textureWidth, textureHeight);
        }

        public PhantomTileMap(Texture2D firstPage, float drawWidth, float drawHeight, float tileWidth, float tileHeight, int columns, int rows, int border, float textureWidth, float textureHeight)
            : this(new PhantomTexture(firstPage), drawWidth, drawHeight, tileWidth, tileHeight, columns, rows, border, textureWidth, textureHeight)
        {
        }

        public PhantomTileMap(PhantomAssetBundle bundle, string[] jsonFiles, string jsonDirectory, Texture2D[] textures, string framePattern, int screenWidth, int screenHeight)
        {
            PhantomJSONData data = new PhantomJSONData();
            data.Load(bundle, jsonFiles, jsonDirectory, textures);
            AddFrames(data, framePattern, screenWidth, screenHeight);
        }

        public PhantomTileMap(PhantomJSONData jsonData, string framePattern, int screenWidth, int screenHeight)
        {
            AddFrames(jsonData, framePattern, screenWidth, screenHeight);
        }

        /// <summary>
        /// The first frame sets the draw size.
        /// </summary>
        private void AddFrames(PhantomJSONData data, string framePattern, int screenWidth, int screenHeight)
        {
            foreach (string name in data.GetFrameNames(framePattern))
            {
                PhantomTexture frame = new PhantomTexture(data, name, screenWidth, screenHeight);
                if (tiles.Count == 0)
                {
                    fDrawWidth = frame.GetWidth();
                    fDrawHeight = frame.GetHeight();
                }
                tiles.Add(new Tile { page = frame, subRect = new PhantomRect(0f, 0f, 1f, 1f) });
            }
        }

        /// <summary>
        /// Adds the tiles of another page after the frames already held.
        /// </summary>
        public void AddTexture(PhantomTexture page, int columns, int rows, float textureWidth, float textureHeight)
        {
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    tiles.Add(new Tile
                    {
                        page = page,
                        subRect = new PhantomRect(
                            (column * iTileWidth + iBorder * (column * 2 + 1)) / textureWidth,
                            (row * iTileHeight + iBorder * (row * 2 + 1)) / textureHeight,
                            iTileWidth / textureWidth,
                            iTileHeight / textureHeight)
                    });
                }
            }
        }

        public void AddTexture(Texture2D page, int columns, int rows, float textureWidth, float textureHeight)
        {
            AddTexture(new PhantomTexture(page), columns, rows, textureWidth, textureHeight);
        }

        /// <summary>
        /// Multiplies the draw size, so frames of different sizes are drawn as the requested one.
        /// </summary>
        public void ScaleIrregularTextures(float xScale, float yScale)
        {
            fDrawWidth *= xScale;
            fDrawHeight *= yScale;
        }

        public float GetDrawWidth()
        {
            return fDrawWidth;
        }

        public float GetDrawHeight()
        {
            return fDrawHeight;
        }

        public int GetNumFrames()
        {
            return tiles.Count;
        }

        /// <summary>
        /// Draws the frame into rect. A frame out of range draws nothing.
        /// </summary>
        public void Draw(int frame, PhantomRect rect, RenderTransform transform)
        {
            if (frame < 0 || frame >= tiles.Count)
            {
                return;
            }
            tiles[frame].page.Draw(rect, tiles[frame].subRect, transform);
        }

        public void DrawMid(float x, float y, int frame, RenderTransform transform)
        {
            Draw(frame, PhantomUtil.CreateRectFromCenterCoord(x, y, fDrawWidth, fDrawHeight), transform);
        }
    }
}

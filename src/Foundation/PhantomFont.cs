using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A bitmap font: one atlas frame per character, named the prefix and the character's code
    /// ("Meter_65" for 'A'). Metrics are in pixels of the screen the art was made for.
    /// </summary>
    public class PhantomFont
    {
        private PhantomJSONData atlas;
        private string prefix;
        private int screenWidth;
        private int screenHeight;
        private int maxCharacterHeight;
        private Dictionary<char, PhantomTexture> glyphs = new Dictionary<char, PhantomTexture>();

        public PhantomFont(PhantomJSONData atlas, string prefix, int screenWidth, int screenHeight)
        {
            this.atlas = atlas;
            this.prefix = prefix;
            this.screenWidth = screenWidth;
            this.screenHeight = screenHeight;
            foreach (string name in atlas.GetFrameNames(prefix))
            {
                int height = (int)atlas.GetFrame(name).pixelRect.height;
                if (height > maxCharacterHeight)
                {
                    maxCharacterHeight = height;
                }
            }
        }

        /// <summary>
        /// null for a character the font does not have.
        /// </summary>
        public PhantomTexture GetGlyph(char c)
        {
            PhantomTexture glyph;
            if (!glyphs.TryGetValue(c, out glyph))
            {
                string name = prefix + (int)c;
                glyph = atlas.GetFrame(name) != null ? new PhantomTexture(atlas, name, screenWidth, screenHeight) : null;
                glyphs.Add(c, glyph);
            }
            return glyph;
        }

        public int GetMaxCharacterHeight()
        {
            return maxCharacterHeight;
        }

        /// <summary>
        /// The advance of the character in pixels; a character without a glyph (such as a space
        /// in most fonts) takes half the line height.
        /// </summary>
        public float GetCharacterFullWidth(char c)
        {
            PhantomTexture glyph = GetGlyph(c);
            return glyph != null ? glyph.GetWidth() * screenWidth : maxCharacterHeight / 2f;
        }

        public float GetPixelsPerScreenWidth()
        {
            return screenWidth;
        }

        public float GetPixelsPerScreenHeight()
        {
            return screenHeight;
        }
    }
}

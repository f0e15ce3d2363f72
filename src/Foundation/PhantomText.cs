using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A line of text in a PhantomFont, placed by its anchor and alignment flags (one horizontal
    /// and one vertical flag, combined with |). Every live text is registered (weakly, so texts no
    /// one holds are let go), so the frame loop lays them out together and a scene change drops
    /// those not kept.
    /// </summary>
    public class PhantomText
    {
        public const int PHANTOM_TEXT_ALIGN_LEFT = 1;
        public const int PHANTOM_TEXT_ALIGN_CENTER = 2;
        public const int PHANTOM_TEXT_ALIGN_RIGHT = 4;
        public const int PHANTOM_TEXT_ALIGN_TOP = 8;
        public const int PHANTOM_TEXT_ALIGN_MIDDLE = 16;
        public const int PHANTOM_TEXT_ALIGN_BOTTOM = 32;

        private static List<WeakReference<PhantomText>> allTexts = new List<WeakReference<PhantomText>>();

        private PhantomFont font;
        private string text = string.Empty;
        private PhantomColor color = new PhantomColor(1f, 1f, 1f, 1f);
        private PhantomPoint anchor;
        private int orientation = PHANTOM_TEXT_ALIGN_CENTER | PHANTOM_TEXT_ALIGN_MIDDLE;
        private bool keepBetweenScenes;
        private bool needsLayout = true;
        /// <summary>
        /// Centre of each character from the line's left edge, and the line's width, in
        /// normalized screen units.
        /// </summary>
        private List<float> characterCentres = new List<float>();
        private float width;

        public PhantomText(PhantomFont font)
        {
            this.font = font;
            allTexts.Add(new WeakReference<PhantomText>(this));
        }

        public static void Initialize()
        {
            allTexts.Clear();
        }

        /// <summary>
        /// Forgets every text that is not kept between scenes.
        /// </summary>
        public static void DeInitialize()
        {
            allTexts.RemoveAll(r => !r.TryGetTarget(out PhantomText t) || !t.keepBetweenScenes);
        }

        public static void UpdateAllObjects()
        {
            allTexts.RemoveAll(r => !r.TryGetTarget(out PhantomText t));
            foreach (WeakReference<PhantomText> reference in allTexts)
            {
                if (reference.TryGetTarget(out PhantomText text))
                {
                    text.Layout();
                }
            }
        }

        public void SetText(string newText)
        {
            if (newText != text)
            {
                text = newText ?? string.Empty;
                needsLayout = true;
            }
        }

        public void SetFont(PhantomFont newFont)
        {
            font = newFont;
            needsLayout = true;
        }

        public void SetAnchorPosition(float x, float y)
        {
            anchor = new PhantomPoint(x, y);
        }

        public void SetAnchorPosition(PhantomPoint p)
        {
            SetAnchorPosition(p.x, p.y);
        }

        public void SetCenterAligned()
        {
            orientation = orientation & ~(PHANTOM_TEXT_ALIGN_LEFT | PHANTOM_TEXT_ALIGN_RIGHT) | PHANTOM_TEXT_ALIGN_CENTER;
        }

        public void SetMiddleAligned()
        {
            orientation = orientation & ~(PHANTOM_TEXT_ALIGN_TOP | PHANTOM_TEXT_ALIGN_BOTTOM) | PHANTOM_TEXT_ALIGN_MIDDLE;
        }

        public void SetColor(PhantomColor newColor)
        {
            color = newColor;
        }

        public void SetOrientation(int flags)
        {
            orientation = flags;
        }

        public void KeepBetweenScenes()
        {
            keepBetweenScenes = true;
        }

        private void Layout()
        {
            if (!needsLayout || font == null)
            {
                return;
            }
            characterCentres.Clear();
            width = 0f;
            foreach (char c in text)
            {
                float advance = font.GetCharacterFullWidth(c) / font.GetPixelsPerScreenWidth();
                characterCentres.Add(width + advance / 2f);
                width += advance;
            }
            needsLayout = false;
        }

        /// <summary>
        /// Draws the characters around the anchor, scaled by the transform about it.
        /// </summary>
        public void Draw()
        {
            Draw(null);
        }

        public void Draw(RenderTransform transform)
        {
            if (font == null)
            {
                return;
            }
            Layout();
            RenderTransform rt = transform ?? RenderTransform.Default;
            float xScale = rt.globalScale * rt.xScale;
            float height = font.GetMaxCharacterHeight() / font.GetPixelsPerScreenHeight() * rt.globalScale * rt.yScale;
            float left = anchor.x - ((orientation & PHANTOM_TEXT_ALIGN_CENTER) != 0 ? width * xScale / 2f : (orientation & PHANTOM_TEXT_ALIGN_RIGHT) != 0 ? width * xScale : 0f);
            float middle = anchor.y + ((orientation & PHANTOM_TEXT_ALIGN_TOP) != 0 ? height / 2f : (orientation & PHANTOM_TEXT_ALIGN_BOTTOM) != 0 ? -height / 2f : 0f);
            for (int i = 0; i < text.Length; i++)
            {
                PhantomTexture glyph = font.GetGlyph(text[i]);
                if (glyph != null)
                {
                    glyph.DrawMid(left + characterCentres[i] * xScale, middle, rt);
                }
            }
        }
    }
}

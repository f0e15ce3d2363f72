/*
 * Draws a button whose texture follows its state, with the draw rect scaled about its own centre
 * by separate X and Y factors. The constructor stores the four textures, uses the click rect for
 * both base rects and then centres it on the given point. Draw chooses a state texture, falls back
 * to the normal one, and draws nothing when the button is hidden or no texture remains.
 */
namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// A button drawn with the texture of its state: disabled, pressed, moused over or normal (a
    /// state without a texture falls back to normal), scaled about its centre.
    /// </summary>
    public class HydraPhantomButton : PhantomButton
    {
        private PhantomTexture pTexture_Normal;
        private PhantomTexture pTexture_Disabled;
        private PhantomTexture pTexture_MouseOver;
        private PhantomTexture pTexture_Pressed;
        /// <summary>
        /// Draw multiplies the rect's width by this; 1 keeps the size, and 0.5 halves it about the
        /// same centre.
        /// </summary>
        private float fXScale = 1f;
        private float fYScale = 1f;

        public HydraPhantomButton(PhantomRect clickRect, PhantomPoint midPosition, PhantomTexture normal, PhantomTexture disabled, PhantomTexture mouseOver, PhantomTexture pressed)
            : base(clickRect, clickRect)
        {
            pTexture_Normal = normal;
            pTexture_Disabled = disabled;
            pTexture_MouseOver = mouseOver;
            pTexture_Pressed = pressed;
            SetMidPosition(midPosition);
        }

        public void SetXScale(float scale)
        {
            fXScale = scale;
        }

        public void SetYScale(float scale)
        {
            fYScale = scale;
        }

        public override void Draw()
        {
            // Disabled wins over pressed, and pressed wins over moused over, so a disabled button
            // never shows its pressed texture; a null state texture falls through to normal.
            PhantomTexture state = !bEnabled ? pTexture_Disabled : IsBeingClicked() ? pTexture_Pressed : IsBeingMousedOver() ? pTexture_MouseOver : null;
            PhantomTexture texture = state ?? pTexture_Normal;
            if (bVisible && texture != null)
            {
                PhantomPoint centre = m_buttonDrawRect.Center();
                RenderTransform transform = new RenderTransform();
                transform.color.a = m_fFadeLevel;
                // Example: a 0.2 by 0.1 rect centred at (0.5, 0.5) with fXScale 1.5 is drawn 0.3
                // wide, from 0.35 to 0.65; the full UV rect draws the whole texture, and the fade
                // level sets its alpha.
                texture.Draw(PhantomUtil.CreateRectFromCenterCoord(centre.x, centre.y, m_buttonDrawRect.w * fXScale, m_buttonDrawRect.h * fYScale), new PhantomRect(0f, 0f, 1f, 1f), transform);
            }
        }
    }
}

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// A button drawn with the texture of its state: disabled, pressed, moused over or normal (a
    /// state without a texture falls back to normal).
    /// </summary>
    public class HydraPhantomButton : PhantomButton
    {
        private PhantomTexture pTexture_Normal;
        private PhantomTexture pTexture_Disabled;
        private PhantomTexture pTexture_MouseOver;
        private PhantomTexture pTexture_Pressed;

        public HydraPhantomButton(PhantomRect clickRect, PhantomPoint midPosition, PhantomTexture normal, PhantomTexture disabled, PhantomTexture mouseOver, PhantomTexture pressed)
            : base(clickRect, clickRect)
        {
            pTexture_Normal = normal;
            pTexture_Disabled = disabled;
            pTexture_MouseOver = mouseOver;
            pTexture_Pressed = pressed;
            SetMidPosition(midPosition);
        }

        public override void Draw()
        {
            PhantomTexture state = !bEnabled ? pTexture_Disabled : IsBeingClicked() ? pTexture_Pressed : IsBeingMousedOver() ? pTexture_MouseOver : null;
            m_Drawable = state ?? pTexture_Normal;
            base.Draw();
        }
    }
}

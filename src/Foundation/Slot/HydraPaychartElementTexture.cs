/*
 * Shows a static texture as a paychart element, held in a sprite centred on its rect; a null
 * texture leaves no sprite.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementTexture : HydraPaychartElement
    {
        public HydraPaychartElementTexture(PhantomTexture texture)
        {
            if (texture != null)
            {
                sprite = new PhantomSprite(texture);
                sprite.SetMidPosition(rect.Center());
            }
        }
    }
}

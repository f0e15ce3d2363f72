/*
 * Shows an animating tile map as a paychart element, held in a sprite centred on the element's
 * rect. Each override updates the base class first, then acts on the sprite only if one was made.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementAnimatingTileMap : HydraPaychartElement
    {
        public HydraPaychartElementAnimatingTileMap(AnimatingTileMap animTileMap)
        {
            // A null tile map leaves sprite unset, so the animation overrides do only the base
            // work.
            if (animTileMap != null)
            {
                sprite = new PhantomSprite(animTileMap);
                sprite.SetMidPosition(rect.Center());
            }
        }

        public override void StartAnimating(float ftime)
        {
            base.StartAnimating(ftime);
            if (sprite != null)
            {
                sprite.QueueStartAnimation(ftime);
            }
        }

        public override void StopAnimating(float ftime)
        {
            base.StopAnimating(ftime);
            if (sprite != null)
            {
                // Unlike starting, stopping is not queued: the tile map stops at once, and ftime
                // goes only to the base call.
                sprite.GetAnimatingTileMap().StopAnimating();
            }
        }
    }
}

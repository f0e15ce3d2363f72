/*
 * Shows a particle system as a paychart element, held in a sprite centred on its rect. Starts,
 * stops and particle kills are queued on the sprite at a given time, after the base class updates
 * its own state.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementParticleSystem : HydraPaychartElement
    {
        public HydraPaychartElementParticleSystem(PhantomParticleSystem particle)
        {
            if (particle != null)
            {
                sprite = new PhantomSprite(particle);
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
            if(sprite != null)
            {
                sprite.QueueStopAnimation(ftime);
            }
        }

        public override void ChangeCurrentPage(int newPage)
        {
            base.ChangeCurrentPage(newPage);
            // A page change carries no time, so the current time is read here to queue the kill.
            float ftime = PhantomUtil.PhantomGetTimeMS();
            // Particles are cleared only for an element bound to one page when, after the base
            // update, the current page is not that page.
            if (!bShowOnAllPages && iCurrentPage != this.page && sprite != null)
            {
                sprite.QueueKillParticles(ftime);
            }
        }

        /// <summary>
        /// No page check here and no base call: any existing sprite has its particles killed.
        /// </summary>
        public override void KillParticles(float ftime)
        {
            if (sprite != null)
            {
                sprite.QueueKillParticles(ftime);
            }
        }
    }
}

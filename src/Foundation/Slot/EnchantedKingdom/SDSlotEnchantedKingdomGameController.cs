/*
 * Drives the Enchanted Kingdom slot game component that Unity requires on the same object. On wake
 * it turns off slot drawing in paycharts, and on each projection update it uses the free-spins
 * subregion while the game is scaled for a bonus.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.EnchantedKingdom
{
    [RequireComponent(typeof(RENNOTIA.Foundation.Slot.EnchantedKingdom.EnchantedKingdomSlotGame))]
    public class SDSlotEnchantedKingdomGameController : SGSlotGameController<RENNOTIA.Foundation.Slot.EnchantedKingdom.EnchantedKingdomSlotGame>
    {
        protected SGSlotGameSubregionRect FreeSpinsSubregionRect
        {
            get { return m_freeSpinsSubregionRect; }
        }

        protected override void Awake()
        {
            base.Awake();
            
            // The flag is set through the five-reel game's type, so the change applies to every
            // such game.
            RENNOTIA.Foundation.Slot.OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
        }
        
        override protected void UpdateProjection()
        {
            base.UpdateProjection();
            
            // This runs after the base projection update, so the free-spins rect is the last
            // subregion assigned here.
            if (EnchantedKingdomSlotGame.scaleForBonus)
            {
                SubregionRect = FreeSpinsSubregionRect.Current;
            }
		}

        [SerializeField]
        private SGSlotGameSubregionRect m_freeSpinsSubregionRect;
    }
}

/*
 * Configures the Plataea slot at Awake: base setup first, then a static max-bet flag and its math
 * model.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Plataea
{
	[RequireComponent (typeof(Plataea))]
	public class SDSlotPlataeaGameController : SGSlotGameController<Plataea>
	{
        protected override void Awake()
        {
            // Runs first so the settings below are applied after the base controller's own setup.
            base.Awake();
            OBDERELFiveByFourHhsrSlotGame.ActivateHHSROnMaxBet = true;
            Slot.mathModel = new PlataeaMathObderel94Percent();
        }
    }
}

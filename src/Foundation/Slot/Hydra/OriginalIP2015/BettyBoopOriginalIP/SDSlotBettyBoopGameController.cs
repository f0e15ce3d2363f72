/*
 * Awake runs the base setup first, then switches off the shared in-game dashboard flag and gives
 * the attached slot game a BettyBoop96Percent math model.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
    using UnityEngine;

    [RequireComponent(typeof(BettyBoopSlotGame))]
    public class SDSlotBettyBoopGameController : SGSlotGameController<BettyBoopSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            this.Slot.mathModel = new BettyBoop96Percent();
        }
    }
}

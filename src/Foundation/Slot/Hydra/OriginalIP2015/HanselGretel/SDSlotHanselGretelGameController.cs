namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
    using UnityEngine;

    /// <summary>
    /// Runs HanselGretel's slot, as BettyBoop's controller runs its game, with its math.
    /// </summary>
    [RequireComponent(typeof(HanselGretelSlotGame))]
    public class SDSlotHanselGretelGameController : SGSlotGameController<HanselGretelSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            this.Slot.mathModel = new HanselGretelMathClass();
        }
    }
}

/*
 * Unity controller that sets up the LeprechaunsFortune slot game and installs its 96 percent math
 * model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.LeprechaunsFortune
{
    [RequireComponent(typeof(LeprechaunsFortuneSlotGame))]
    public class SDSlotLeprechaunsFortuneGameController : SGSlotGameController<LeprechaunsFortuneSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            // Runs after base.Awake, so this model is the one in place once Awake finishes.
            Slot.mathModel = new LeprechaunsFortuneMath96Percent();
        }
    }
}

/*
 * Unity controller for a Kronos slot game that runs the base controller's setup, then gives the
 * game its math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kronos
{
  [RequireComponent(typeof(KronosSlotGame))]
  public class SDSlotKronosGameController : SGSlotGameController<KronosSlotGame>
  {
    protected override void Awake()
    {
      base.Awake();

      // Set after base.Awake, so this model is the one in place when Awake ends.
      Slot.mathModel = new KronosMathObderel96Percent();
    }
  }
}

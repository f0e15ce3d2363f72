/*
 * Configures the Egypt slot game on startup: turns on skill stops, sets paychart and help screen
 * flags, and installs its math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Egypt
{
[RequireComponent(typeof(EgyptSlotGame))]
public class SDSlotEgyptGameController : SGSlotGameController<EgyptSlotGame>
{
    protected override void Awake()
    {
        // Runs first, so the settings below are applied after the base controller's own setup.
        base.Awake();
        SlotGame.CONFIG_enableSkillStops = true;
        OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
        OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
        Slot.mathModel = new Egypt94Percent();
    }
}
}

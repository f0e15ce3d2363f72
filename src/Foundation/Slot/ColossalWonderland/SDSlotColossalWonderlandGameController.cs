/*
 * On Awake, runs the base controller's setup first, then sets display and feature flags on the
 * five-reel and colossal-reels game classes and assigns the math model that this game's slot uses.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ColossalWonderland
{
    [RequireComponent(typeof(ColossalWonderlandSlotGame))]
    public class SDSlotColossalWonderlandGameController : SGSlotGameController<ColossalWonderlandSlotGame>
    {

        //----------------------------------------------------------------
        protected override void Awake()
        {
            base.Awake();
            // These flags are static, so each write applies to every game that reads these
            // classes, not only to this one.
            OBDERELFiveReelSlotGame.drawSlotInPaycharts       = false;
            OBDERELFiveReelSlotGame.useHelpScreenSubRegion    = true;
            OBDERELColossalReelsSlotGame.CONFIG_bUseChangeDenomButton = false;
            OBDERELColossalReelsSlotGame.CONFIG_bDisplayColossalUI    = false;
            OBDERELColossalReelsSlotGame.CONFIG_bDisplayInvertedHeatMeter = true; // show heat meter from max to min, so that cold to hot
            Slot.mathModel = new ColossalWonderland96Percent();
        }
    }
}

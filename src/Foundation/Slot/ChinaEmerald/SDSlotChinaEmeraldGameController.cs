/*
 * On Awake, configures the ChinaEmerald slot by setting static reel-scale and display flags on the
 * slot game classes and assigning the slot a math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ChinaEmerald
{
    /// <summary>
    /// The controller for the ChinaEmerald.
    /// This class simply configure the concrete game specific parameters. 
    /// </summary>
    [RequireComponent(typeof(ChinaEmeraldSlotGame))]
    public class SDSlotChinaEmeraldGameController : SGSlotGameController<ChinaEmeraldSlotGame>
    {
        #region implementation
        protected override void Awake()
        {
            base.Awake();
            // The width scale makes the drawn plate 0.75 wide, so a draw width of 1.5 gives 0.5.
            FiveReelSlotGame.reelPlateXScale = 0.75f / SlotUtilityFunctions.GetReelPlateDrawWidth(this.Slot.GetSlotType());
            FiveReelSlotGame.reelPlateYScale = 1;
            // These are static fields, so the settings apply to every instance of these classes.
            ChinaEmeraldSlotGame.CONFIG_useCanvasLocation = false;
            ChinaEmeraldSlotGame.CONFIG_useEmeraldScale = true;
            OBDERELFiveByFourSlotGame.useHelpScreenSubRegion = true;
            this.Slot.mathModel = new ChinaEmerald96Percent();
        }
        #endregion
    }
}

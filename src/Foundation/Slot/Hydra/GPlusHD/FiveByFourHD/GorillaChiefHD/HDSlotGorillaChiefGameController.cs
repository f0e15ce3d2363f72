/*
 * Sets up the Gorilla Chief HD slot controller: after the base controller wakes, it turns on
 * rendering the game behind paycharts and lets the dashboard control them.
 */
using ClientCommon.StateMachine;
using Com.LanlaNex.SGSlot.Common.Gameplay.Framework.Client.Serialized;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{   
    /// <summary>
    /// Controller for a specific slot.
    /// </summary>
    public class HDSlotGorillaChiefGameController : SGSlotGameController<GorillaChiefHDSlotGame>
    {
        /// <summary>
        /// Awakes this instance.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            // These flags are set on the type rather than on this instance.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}
    }
}

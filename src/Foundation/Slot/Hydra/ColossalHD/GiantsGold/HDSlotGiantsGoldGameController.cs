/*
 * Controller for the Giants Gold slot that runs the base Awake setup first, then sets two static
 * paychart flags on HydraReelSlotGame.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold
{
	internal class HDSlotGiantsGoldGameController : SGSlotGameController<GiantsGoldSlotGame>
	{
		public HDSlotGiantsGoldGameController () : base ()
		{
		}

		protected override void Awake ()
		{
			base.Awake ();

			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}
	}
}

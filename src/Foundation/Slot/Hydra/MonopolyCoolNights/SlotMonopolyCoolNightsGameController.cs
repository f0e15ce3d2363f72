/*
 * Controller for Monopoly Cool Nights that turns off the in-game dashboard and turns on rendering
 * behind paycharts at startup.
 */
using UnityEngine;
using RENNOTIA.Foundation.Audio;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class SlotMonopolyCoolNightsGameController : SGSlotGameController<MonopolyCoolNightsSlotGame>
	{

		protected PhantomRect baseRect;
		protected PhantomRect WheelPickemBonusRect;

		[SerializeField]
		protected SGSlotGameSubregionRect m_wheelSubregionRect;
		protected SGSlotGameSubregionRect AspectWheelSubregionRect{ get { return m_wheelSubregionRect; } }

		#region init/destroy:

		protected override void Awake() {
			base.Awake();
			// Both flags are static, so they apply to every HydraReelSlotGame.
			HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
		#endregion
	}
}

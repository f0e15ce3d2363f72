/*
 * Unity controller for Monopoly Cool Nights that installs its math model and swaps the view's
 * subregion rectangle while the wheel pick'em bonus runs. Awake subscribes the two bonus handlers,
 * and OnDestroy removes the same pair.
 */
using UnityEngine;
using RENNOTIA.Foundation.Audio;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	[RequireComponent (typeof(MonopolyCoolNightsSlotGame))]
	public class SDSlotMonopolyCoolNightsGameController : SGSlotGameController<MonopolyCoolNightsSlotGame>
	{

		[SerializeField]
		SGSlotGameSubregionRect m_wheelPickemBonusSubregionRect;
		public SGSlotGameSubregionRect WheelPickemBonusSubregionRect{ get { return m_wheelPickemBonusSubregionRect; } }

		#region init/destroy:

		protected override void Awake() {
			base.Awake();
			// Static flag, so it holds for every HydraReelSlotGame, not only this one.
			HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;

			Slot.mathModel = new MonopolyCoolNightsMathClass();

			SlotEventDispatcher.AddSlotEventListener (SlotEventTypes.BONUS_STARTED, OnBonusStarted);
			SlotEventDispatcher.AddSlotEventListener (SlotEventTypes.BONUS_ENDED, OnBonusEnded); 
		}

		protected override void OnDestroy() {
			base.OnDestroy ();
			SlotEventDispatcher.RemoveSlotEventListener (SlotEventTypes.BONUS_STARTED, OnBonusStarted);
			SlotEventDispatcher.RemoveSlotEventListener (SlotEventTypes.BONUS_ENDED, OnBonusEnded); 
		}
		#endregion
		protected override void UpdateProjection() {
			base.UpdateProjection();
		}

		void OnBonusStarted(SlotEvent se)
		{
			SlotEventBonusStarted sebs = se as SlotEventBonusStarted;
			// Other bonus ids leave the current subregion as it is.
			if (sebs.bonusID == (int)HydraReelSlotGame.BONUS_ID.WHEEL_PICK_EM) {
				SubregionRect = WheelPickemBonusSubregionRect.Current;
			}

		}

		void OnBonusEnded(SlotEvent se)
		{
			SlotEventBonusEnded sebs = se as SlotEventBonusEnded;
			if (sebs.bonusID == (int)HydraReelSlotGame.BONUS_ID.WHEEL_PICK_EM) {
				// Goes back to AspectSubregionRect, not to whatever rect was set before the bonus.
				SubregionRect = AspectSubregionRect.Current;
			}
		}
	}
}

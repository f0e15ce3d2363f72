namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive
{
	/// <summary>
	/// The celebrations of the Spin Streak Progressive games: the Hydra win celebrations.
	/// </summary>
	public class HydraSpinStreakProgressiveCelebrations : HydraSlotCelebrations
	{
		public HydraSpinStreakProgressiveCelebrations(bool bShowingCash) : base(bShowingCash) { }
	}
}

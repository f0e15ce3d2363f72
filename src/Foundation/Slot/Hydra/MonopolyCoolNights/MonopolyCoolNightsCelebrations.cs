namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	/// <summary>
	/// MonopolyCoolNights' win celebrations: the Hydra games' count-up, which its bonuses are given.
	/// </summary>
	public class MonopolyCoolNightsCelebrations : HydraSlotCelebrations
	{
		public MonopolyCoolNightsCelebrations(bool bShowingCash) : base(bShowingCash) { }
	}
}

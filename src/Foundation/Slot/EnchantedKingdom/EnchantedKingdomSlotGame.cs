namespace RENNOTIA.Foundation.Slot.EnchantedKingdom
{
	/// <summary>
	/// EnchantedKingdom: the classic game on its controller's math (none is set: the plainest data).
	/// </summary>
	public class EnchantedKingdomSlotGame : ClassicSlotGame
	{
		/// <summary>
		/// The controller draws the game in its free-spins region while this is set.
		/// </summary>
		public static bool scaleForBonus = false;
	}
}

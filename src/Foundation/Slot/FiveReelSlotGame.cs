namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A slot of five reels.
	/// </summary>
	public class FiveReelSlotGame : SlotGame
	{
		public static long CONFIG_defaultBetPerLine = 1;

		public override void Awake()
		{
			base.Awake();
			m_iNumberOfReels = 5;
		}
	}
}

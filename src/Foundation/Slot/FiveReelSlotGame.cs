namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A slot of five reels.
	/// </summary>
	public class FiveReelSlotGame : SlotGame
	{
		public static long CONFIG_defaultBetPerLine = 1;
		/// <summary>
		/// The reel plate's scale and vertical offset, as a game's controller sets them.
		/// </summary>
		public static float reelPlateXScale = 1f;
		public static float reelPlateYScale = 1f;
		public static float reelPlateYOffset = 0f;

		public SlotTypes GetSlotType()
		{
			return m_eSlotType;
		}

		public override void Awake()
		{
			base.Awake();
			m_iNumberOfReels = 5;
		}
	}
}

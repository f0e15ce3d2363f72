namespace RENNOTIA.Foundation.Slot.WinterWolf
{
	/// <summary>
	/// WinterWolf: the classic game on its own math class, which its controller sets.
	/// </summary>
	public class WinterWolfSlotGame : WMSGPlusDeluxeSlotGame
	{
		private WinterWolfMathClass Math { get { return (WinterWolfMathClass)mathModel; } }

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			Math.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			Math.InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs()
		{
			Math.InitFreeSpinReelProbs(slotReels);
		}
	}

	/// <summary>
	/// WinterWolf's math; its strips and pays are not in the first commit, so it plays the
	/// plainest data.
	/// </summary>
	public class WinterWolfGameMathObderel96Percent : WinterWolfMathClass
	{
		private WMSWIAMathClass data = new WMSWIAMathClass();

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			data.InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			data.InitFreeSpinReelProbs(slotReels);
		}

		public override void InitSymbolPays(int[,] symbolPays)
		{
			data.InitSymbolPays(symbolPays);
		}
	}
}

// The math files name this namespace in a using directive and take nothing from it.
namespace PhantomMath { }

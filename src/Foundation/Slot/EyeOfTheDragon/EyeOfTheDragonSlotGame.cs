namespace RENNOTIA.Foundation.Slot.EyeOfTheDragon
{
	/// <summary>
	/// Eye of the Dragon: five reels on its math class's strips and pays. The game's own code is
	/// not in the first commit: each symbol code of the strips is its own symbol image.
	/// </summary>
	public class EyeOfTheDragonSlotGame : ClassicSlotGame
	{
		public abstract class EyeOfTheDragonMathClass : PhantomMathModel
		{
			public abstract void InitReelProbs(SlotReel[] slotReels);
			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
			public abstract void InitSymbolPays(int[,] symbolPays);
		}

		private EyeOfTheDragonMathClass Math { get { return (EyeOfTheDragonMathClass)mathModel; } }

		public override void InitMathModel()
		{
			Math.SetSymbolImageIndices(MapSymbols(0, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 42,
				135, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153));
		}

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

	[UnityEngine.RequireComponent(typeof(EyeOfTheDragonSlotGame))]
	public class SDSlotEyeOfTheDragonGameController : SGSlotGameController<EyeOfTheDragonSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new EyeOfTheDragonMathObderel96Percent();
		}
	}
}

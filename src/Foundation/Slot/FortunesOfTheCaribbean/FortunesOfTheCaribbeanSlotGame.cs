namespace RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean
{
	/// <summary>
	/// Fortunes of the Caribbean: five reels on the strips that its math class hands out, and its
	/// pays. The game's own code is not in the first commit: each symbol code of the strips is its
	/// own symbol image.
	/// </summary>
	public class FortunesOfTheCaribbeanSlotGame : ClassicSlotGame
	{
		public abstract class FortunesOfTheCaribbeanMathClass : PhantomMathModel
		{
			public abstract void GetRegularReelProbs(out int[] reel1Probs, out int[] reel2Probs, out int[] reel3Probs, out int[] reel4Probs, out int[] reel5Probs);
			public abstract void GetScatterFreeSpinReelProbs(out int[] reel1Probs, out int[] reel2Probs, out int[] reel3Probs, out int[] reel4Probs, out int[] reel5Probs);
			public abstract void InitSymbolPays(int[,] symbolPays);
		}

		private FortunesOfTheCaribbeanMathClass Math { get { return (FortunesOfTheCaribbeanMathClass)mathModel; } }

		public override void InitMathModel()
		{
			Math.SetSymbolImageIndices(MapSymbols(0, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 51,
				135, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 173));
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			Math.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			int[][] strips = new int[5][];
			Math.GetRegularReelProbs(out strips[0], out strips[1], out strips[2], out strips[3], out strips[4]);
			InitReelStrips(strips);
		}

		public override void InitFreeSpinReelProbs()
		{
			int[][] strips = new int[5][];
			Math.GetScatterFreeSpinReelProbs(out strips[0], out strips[1], out strips[2], out strips[3], out strips[4]);
			InitReelStrips(strips);
		}

		private void InitReelStrips(int[][] strips)
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				slotReels[r].InitReelStrip(strips[r], strips[r].Length);
			}
			Math.RandomizeAllReelPositions(slotReels);
		}
	}

	[UnityEngine.RequireComponent(typeof(FortunesOfTheCaribbeanSlotGame))]
	public class SDSlotFortunesOfTheCaribbeanGameController : SGSlotGameController<FortunesOfTheCaribbeanSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new FortunesOfTheCaribbeanMathObderel92Percent();
		}
	}
}

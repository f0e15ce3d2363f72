namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.CreatureCollection
{
	/// <summary>
	/// CreatureCollection's math: for the main game (0) and free spins (1) the reel strips and,
	/// over them, the overlay strips, which a percentage class sets up from the math text; it sets
	/// them up when the math is read and again before each spin.
	/// </summary>
	public abstract class CreatureCollectionMathClass : PhantomMathModel
	{
		protected int[][][] iOverlayReelProbs;
		protected int[][][] iCombinedReelProbs;

		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			iOverlayReelProbs = new int[2][][];
			iCombinedReelProbs = new int[2][][];
			base.InitMathVars();
		}

		protected override void CreateReelProbs()
		{
			SetupReelStrips(true, false);
		}

		protected override void CreateFreeSpinReelProbs()
		{
			SetupReelStrips(true, true);
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			SetupReelStrips(false, bDoingFreeSpins);
		}

		protected virtual void SetupReelStrips(bool bCreateReelStrip, bool bFreeSpins) { }
	}
}

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math base of the wrap-around games: a main (0) and a free-spin (1) reel set, and the
	/// symbol that the reveal shows.
	/// </summary>
	public abstract class HydraWrapAroundMathModel : PhantomMathModel
	{
		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			base.InitMathVars();
		}

		public abstract int GetRevealSymbolIndex(bool bDoingFreeSpins);
	}
}

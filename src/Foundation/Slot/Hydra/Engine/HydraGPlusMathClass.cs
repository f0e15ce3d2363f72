namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math base of the G+ games: a main (0) and a free-spin (1) reel set.
	/// </summary>
	public abstract class HydraGPlusMathClass : PhantomMathModel
	{
		public enum RESULT_REELPROBS { MAIN, FREE_SPIN }

		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			base.InitMathVars();
		}
	}
}

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math base of the Money Burst games: the main (0), free-spin (1) and main-in-free-spins
	/// (2) reel sets, each with a copy that a spin's changes are undone from.
	/// </summary>
	public abstract class HydraMoneyBurstMathClass : PhantomMathModel
	{
		public override void InitMathVars()
		{
			iReelProbs = new int[3][][];
			iReelProbsCopy = new int[3][][];
			base.InitMathVars();
		}
	}
}
